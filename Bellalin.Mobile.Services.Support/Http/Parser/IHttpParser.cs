using System.Net.Http;

namespace Bellalin.Mobile.Services.Support.Http.Parser
{
    /// <summary>
    /// Status-code checks on HTTP responses.
    /// </summary>
    public interface IHttpParser
    {        
        /// <summary>
        /// Asserts whether a HTTP response is valid
        /// </summary>
        /// <param name="responseMessage">The response message to assert</param>
        /// <returns><code>true</code> if valid, otherwise <code>false</code></returns>
        bool IsValidResponse(HttpResponseMessage responseMessage);
        
        /// <summary>
        /// Asserts whether a HTTP response is a listed as a redirect response. Redirect response is indicated by 302 status code
        /// </summary>
        /// <param name="message">The response message to assert</param>
        /// <returns><code>true</code> if redirect, otherwise <code>false</code></returns>
        bool IsRedirectResponse(HttpResponseMessage message);

        /// <summary>
        /// Asserts whether an HTTP response is listed as Not Modified. 
        /// </summary>
        /// <param name="responseMessage">The response message to assert</param>
        bool IsNotModifiedResponse(HttpResponseMessage responseMessage);

        /// <summary>
        /// Asserts whether an HTTP response is listed as Timeout. 
        /// </summary>
        /// <param name="responseMessage">The response message to assert</param>
        bool IsTimeoutResponse(HttpResponseMessage responseMessage);
    }
}
