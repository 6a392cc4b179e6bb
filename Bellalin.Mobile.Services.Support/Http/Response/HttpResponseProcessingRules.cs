/*
 * Holds what the response processor checks a response against: the accepted status codes and the
 * cookie and header names it must carry. A null cookie or header list becomes an empty list, which
 * means nothing is required.
 */
using System.Collections.Generic;
using System.Net;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    /// <summary>
    /// Class to hold rules related to response processing when making http requests.
    /// </summary>
    public class HttpResponseProcessingRules
    {
        /// <summary>
        /// Gets the status codes list.
        /// </summary>
        public IList<HttpStatusCode> AcceptedStatusCodes { get; }

        public IList<string> RequiredCookies { get; }

        public IList<string> RequiredHeaders { get; }

        /// <summary>
        /// Accepts the 2xx codes in AllSuccessCodes and requires no cookies or headers. This is one
        /// shared instance, so its lists are shared by every caller.
        /// </summary>
        public static HttpResponseProcessingRules DefaultProcessingRules { get; } =
            new HttpResponseProcessingRules(HttpStatusCodeGroups.AllSuccessCodes, new List<string>(), null);

        public HttpResponseProcessingRules(HttpStatusCode acceptedStatusCode,
            IList<string> requiredCookies = null, IList<string> requiredHeaders = null)
            : this(new List<HttpStatusCode> { acceptedStatusCode },
                requiredCookies, requiredHeaders)
        {
        }

        public HttpResponseProcessingRules(IList<HttpStatusCode> acceptedStatusCodes,
            IList<string> requiredCookies = null, IList<string> requiredHeaders = null)
        {
            // Stored as given with no null check, so the processor's Any call needs a non-null
            // list.
            AcceptedStatusCodes = acceptedStatusCodes;
            RequiredCookies = requiredCookies ?? new List<string>();
            RequiredHeaders = requiredHeaders ?? new List<string>();
        }
    }
}
