/*
 * Pairs a received HTTP response with a cookie container; unlike the request wrapper, neither
 * argument is checked, so either one may be null.
 */
using System.Net;
using System.Net.Http;

namespace Bellalin.Mobile.Components.Http.Models
{
    public class HttpResponseMessageWithCookies
    {
        public HttpResponseMessage ResponseMessage { get; }

        public CookieContainer Cookies { get; }

        public HttpResponseMessageWithCookies(HttpResponseMessage responseMessage, CookieContainer cookieContainer)
        {
            ResponseMessage = responseMessage;
            Cookies = cookieContainer;
        }
    }
}
