/*
 * Declares creation of requests from a relative path and HTTP method, optionally with a body, as
 * plain, cookie-carrying or access-token messages.
 */
using System.Net.Http;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Support.Http.Request 
{
    public interface IHttpRequestFactory 
    {
        HttpRequestMessage Create(string path, HttpMethod httpMethod, object content = null);
        HttpRequestMessageWithCookies CreateWithCookies(string path, HttpMethod httpMethod, object content = null);
        HttpRequestMessage CreateWithAccessToken(string path, HttpMethod httpMethod, string accessToken, object content = null);
    }
}
