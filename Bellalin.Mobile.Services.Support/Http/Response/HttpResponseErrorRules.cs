using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    /// <summary>
    /// HttpRuleCollection decouples the http error rules from the http ResponseProcessor.
    /// </summary>
    public class HttpResponseErrorRules : IHttpResponseErrorRules
    {
        private const string PortcullisReasonHeaderName = "reason";

        private const string PortcullisDownReason = "3";

        private const string PortcullisServerHeaderName = "server";

        private const string PortcullisDownServerName = "AkamaiNetStorage";

        private const int HttpStatusCodeUnprocessableEntity = 422;

        /// <summary>
        /// Determines if the response received from an API corresponds to a handled known error.
        /// Will set an exception correspondingly if this is the case.
        /// </summary>
        /// <param name="responseMessage">The HTTP response received.</param>
        /// <param name="ex">The en exception (could be null).</param>
        /// <returns></returns>
        public bool IsRecognisedError(HttpResponseMessage responseMessage, out Exception ex)
        {
            // Checks run in this order and stop at the first match, so a 503 outage page is
            // reported before any later rule is tried. Each check overwrites ex, which ends up
            // null when nothing matches.
            return CheckForPortcullisResponse(responseMessage, out ex) || CheckForApiRemoved(responseMessage, out ex) ||
                   CheckForUnprocessableEntity(responseMessage, out ex);
        }

        /// <summary>
        /// Detects if the response message received is a http portcullis message.
        /// </summary>
        /// <param name="response">The HTTP response received.</param>
        /// <param name="ex">The en exception (could be null).</param>
        /// <returns></returns>
        private bool CheckForPortcullisResponse(HttpResponseMessage response, out Exception ex)
        {
            PortcullisDetectedException portcullisEx = null;
            // Header names are lower-cased before comparison, but only the first value of each
            // header is compared, and that comparison is exact and case-sensitive.
            var isPortcullisResponse = response.Headers.Any(header =>
                header.Key.ToLower() == PortcullisReasonHeaderName && header.Value.FirstOrDefault() == PortcullisDownReason);
            var hasServerHeader = response.Headers.Any(header =>
                header.Key.ToLower() == PortcullisServerHeaderName && header.Value.FirstOrDefault() == PortcullisDownServerName);
            // All three conditions must hold. A plain 503 without both headers is not treated as
            // an outage here, so it falls through to the status-code check in the processor.
            if (response.StatusCode == HttpStatusCode.ServiceUnavailable && isPortcullisResponse && hasServerHeader)
            {
                portcullisEx = new PortcullisDetectedException();
            }

            ex = portcullisEx;
            return ex != null;
        }

        /// <summary>
        /// Detects if the response message received is a used too access an api call that has been removed
        /// </summary>
        /// <param name="response">The HTTP response received.</param>
        /// <param name="ex">The en exception (could be null).</param>
        /// <returns></returns>
        private bool CheckForApiRemoved(HttpResponseMessage response, out Exception ex)
        {
            ApiRemovedException apiEx = null;
            if (response.StatusCode == HttpStatusCode.Gone)
            {
                // Reads the request path from RequestMessage, so the response must still carry the
                // request that produced it.
                apiEx = new ApiRemovedException(response.RequestMessage.RequestUri.AbsolutePath);
            }

            ex = apiEx;
            return ex != null;
        }

        /// <summary>
        /// Detects if the response message received is an unprocessable entity response.
        /// </summary>
        /// <param name="response">The HTTP response received.</param>
        /// <param name="ex">The exception (could be null).</param>
        /// <returns></returns>
        private bool CheckForUnprocessableEntity(HttpResponseMessage response, out Exception ex)
        {
            UnprocessableEntityException unprocessableEx = null;
            // HttpStatusCode has no named 422 member on this target, so the numeric code is
            // compared instead.
            if ((int)response.StatusCode == HttpStatusCodeUnprocessableEntity)
            {
                unprocessableEx = new UnprocessableEntityException();
            }

            ex = unprocessableEx;
            return ex != null;
        }
    }
}
