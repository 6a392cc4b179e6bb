using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Services.Support.Http.Parser
{
    /// <summary>
    /// A class to parse and analyse HTTP messages
    /// </summary>
    public class HttpParser : IHttpParser
    {
        /// <summary>
        /// Asserts whether a HTTP response is valid
        /// </summary>
        /// <param name="message">The response message to assert</param>
        /// <returns><code>true</code> if valid, otherwise <code>false</code></returns>
        public bool IsValidResponse(HttpResponseMessage message) => (message != null && message.IsSuccessStatusCode);
        
        /// <summary>
        /// Asserts whether a HTTP response is a listed as a redirect response. Redirect response is indicated by 302 status code
        /// </summary>
        /// <param name="message">The response message to assert</param>
        /// <returns><code>true</code> if redirect, otherwise <code>false</code></returns>
        public bool IsRedirectResponse(HttpResponseMessage message)
        {
            // Throws on null, so callers that may hold no response should check IsValidResponse
            // first.
            Throw.IfNull(message, nameof(message));
            return message.StatusCode == HttpStatusCode.Found;
        }

        public bool IsNotModifiedResponse(HttpResponseMessage message)
        {
            Throw.IfNull(message, nameof(message));
            // 304 Not Modified.
            return message.StatusCode == HttpStatusCode.NotModified;
            
        }

        public bool IsTimeoutResponse(HttpResponseMessage message)
        {
            Throw.IfNull(message, nameof(message));
            // Both 504 from a gateway and 408 from the server count as a timeout.
            return message.StatusCode == HttpStatusCode.GatewayTimeout || message.StatusCode == HttpStatusCode.RequestTimeout;
        }
        
    }
}
