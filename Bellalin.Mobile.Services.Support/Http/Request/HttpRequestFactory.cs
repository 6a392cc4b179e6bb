/*
 * Builds request messages whose URI is the given path resolved against the configured server base
 * URL, and hands headers, body and message creation to the injected fluent builder. The three
 * methods share that URI step. They differ in what they ask the builder to add or produce: a plain
 * message, a message carrying cookies, or a message with an authorization header.
 */
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Support.Http.Request 
{
    public class HttpRequestFactory : IHttpRequestFactory 
    {
        private const string AuthHeaderScheme = "bearer";
        
        private readonly IUriBuilder _uriBuilder;
        private readonly IFluentHttpRequestBuilder _httpRequestBuilder;
        private readonly ServerConfiguration _serverConfiguration;

        public HttpRequestFactory(IUriBuilder uriBuilder, IFluentHttpRequestBuilder httpRequestBuilder, ServerConfiguration serverConfiguration) 
        {
            _uriBuilder = uriBuilder;
            _httpRequestBuilder = httpRequestBuilder;
            _serverConfiguration = serverConfiguration;
        }

        public HttpRequestMessage Create(string path, HttpMethod httpMethod, object content = null) 
        {
            var uri = _uriBuilder.WithPath(path).Build(_serverConfiguration.BaseUrl);
            // A null content skips WithContent entirely, so no body is attached.
            return content == null ? _httpRequestBuilder.Build(httpMethod, uri) : _httpRequestBuilder.WithContent(content).Build(httpMethod, uri);
        }

        public HttpRequestMessageWithCookies CreateWithCookies(string path, HttpMethod httpMethod, object content = null) 
        {
            var uri = _uriBuilder.WithPath(path).Build(_serverConfiguration.BaseUrl);
            var request = content == null 
                ? _httpRequestBuilder.BuildWithCookies(httpMethod, uri) 
                : _httpRequestBuilder.WithContent(content).BuildWithCookies(httpMethod, uri);
            return request;
        }

        public HttpRequestMessage CreateWithAccessToken(string path, HttpMethod httpMethod, string accessToken, object content = null)
        {
            var uri = _uriBuilder.WithPath(path).Build(_serverConfiguration.BaseUrl);
            
            // The token is passed in with the fixed scheme constant as WithAuthHeader's scheme
            // argument.
            var httpRequestBuilder = _httpRequestBuilder.WithAuthHeader(AuthHeaderScheme, accessToken);
            if (content != null)
            {
                // The return value is discarded, so the body reaches the request only if
                // WithContent changes the builder instance that Build is later called on.
                httpRequestBuilder.WithContent(content); 
            }

            var request = httpRequestBuilder.Build(httpMethod, uri);
            
            return request;
        }
    }
}
