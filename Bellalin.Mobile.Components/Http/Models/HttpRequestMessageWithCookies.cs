/*
 * Pairs an outgoing HTTP request with the cookie container that goes with it.
 */
using System.Net;
using System.Net.Http;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Components.Http.Models
{
    public class HttpRequestMessageWithCookies
    {
        public HttpRequestMessage RequestMessage { get; }

        public CookieContainer Cookies { get; }

        public HttpRequestMessageWithCookies(HttpRequestMessage requestMessage, CookieContainer cookieContainer)
        {
            // The request is required, but the cookie container is not checked and may be null.
            Exception.Throw.IfNull(requestMessage, nameof(requestMessage));

            RequestMessage = requestMessage;
            Cookies = cookieContainer;
        }
    }
}
