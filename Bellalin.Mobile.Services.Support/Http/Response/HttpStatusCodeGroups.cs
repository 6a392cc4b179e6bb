using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    /// <summary>
    /// Helper class containing frequently used groups of HTTPStatus codes
    /// </summary>
    public static class HttpStatusCodeGroups
    {
        /// <summary>
        /// HttpCodeGroup containing all Http status codes
        /// </summary>
        /// ToList() necessary to stop unnecessary enumeration of Cast linq extension
        public static readonly IList<HttpStatusCode> AllCodes = System.Enum.GetValues(typeof(HttpStatusCode)).Cast<HttpStatusCode>().ToList();
        /// <summary>
        /// HttpCodeGroup containing all "successful" http success codes
        /// </summary>
        public static readonly IList<HttpStatusCode> AllSuccessCodes = new List<HttpStatusCode> {
            HttpStatusCode.OK, HttpStatusCode.Created, HttpStatusCode.Accepted, HttpStatusCode.NonAuthoritativeInformation,
            HttpStatusCode.NoContent, HttpStatusCode.ResetContent, HttpStatusCode.PartialContent };
    }
}
