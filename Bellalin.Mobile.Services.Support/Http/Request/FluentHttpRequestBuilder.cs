/*
 * Builds HttpRequestMessage objects for outgoing calls. WithAuthHeader and WithContent park a
 * pending Authorization header and JSON body in instance fields. The next Build copies them onto
 * its request and clears them, so they must be set before Build and apply to that one request
 * only. Build also copies every header from the injected header store, then appends device and app
 * diagnostic headers. BuildWithCookies pairs the built request with a CookieContainer filled from
 * the cookie store for the request's scheme and host.
 */
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Components.Cookies;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Http.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Bellalin.Mobile.Services.Support.Http.Request
{
    /// <summary>
    /// Http request builder that follows the Fluent design pattern.
    /// </summary>
    public class FluentHttpRequestBuilder : IFluentHttpRequestBuilder
    {
        /// <summary>
        /// Names of the diagnostic headers that AddDiagnosticHeaders puts on every built request.
        /// </summary>
        private const string DeviceManufacturerDiagnosticHeaderName = "X-Device-Manufacturer";
        private const string DeviceModelDiagnosticHeaderName = "X-Device-Model";
        private const string OsVersionDiagnosticHeaderName = "X-OS-Version";
        private const string OsPlatformDiagnosticHeaderName = "X-OS-Platform";
        private const string AppNameDiagnosticHeaderName = "X-App-Name";
        private const string AppVersionDiagnosticHeaderName = "X-App-Version";
        /// <summary>
        /// Pending state between a With call and Build: null means nothing is pending, and Build
        /// resets each field to null after using it.
        /// </summary>
        AuthenticationHeaderValue _authenticationHeader;
        StringContent _content;

        private readonly IHttpHeaderStore _httpHeaderStore;
        private readonly ICookieStore _cookieStore;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAppInfo _appInfo;

        public FluentHttpRequestBuilder(IHttpHeaderStore httpHeaderStore, ICookieStore cookieStore, IDeviceInfo deviceInfo, IAppInfo appInfo)
        {
            _httpHeaderStore = httpHeaderStore;
            _cookieStore = cookieStore;
            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
        }

        public HttpRequestMessage Build(HttpMethod httpMethod, System.Uri requestUri)
        {
            Application.Support.Error.Exception.Throw.IfNull(httpMethod, nameof(httpMethod));
            Application.Support.Error.Exception.Throw.IfNull(requestUri, nameof(requestUri));
            
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = httpMethod,
                RequestUri = requestUri
            };

            //Add http headers into request
            foreach (var header in _httpHeaderStore.GetHeaders())
            {
                // HttpHeaders.Add validates name and value, so a stored header that is malformed
                // or belongs on content (such as Content-Type) throws here and no request is
                // returned.
                request.Headers.Add(header.Key, header.Value);
            }

            if (_authenticationHeader != null)
            {
                request.Headers.Authorization = _authenticationHeader;
                // Cleared so that a later Build without a new WithAuthHeader sends no
                // Authorization header.
                _authenticationHeader = null;
            }

            if (_content != null)
            {
                request.Content = _content;
                // Cleared so the same body is not attached to the next request too.
                _content = null;
            }

            AddDiagnosticHeaders(request);
            return request;
        }

        public HttpRequestMessageWithCookies BuildWithCookies(HttpMethod method, System.Uri requestUri)
        {
            return new HttpRequestMessageWithCookies(Build(method, requestUri), CreateCookieContainer(requestUri.Scheme + "://" + requestUri.Host));
        }

        public IFluentHttpRequestBuilder WithAuthHeader(string scheme, string parameter)
        {
            Application.Support.Error.Exception.Throw.IfNullOrEmpty(scheme, nameof(scheme));
            Application.Support.Error.Exception.Throw.IfNullOrEmpty(parameter, nameof(parameter));

            // Both parts must be non-empty, and a second call before Build replaces the first.
            _authenticationHeader = new AuthenticationHeaderValue(scheme, parameter);
            return this;
        }

        public IFluentHttpRequestBuilder WithContent(object content)
        {
            Application.Support.Error.Exception.Throw.IfNull(content, nameof(content));

            // Json.NET default settings are used, so property names keep their declared casing and
            // null properties are written.
            var serialisedJson = JsonConvert.SerializeObject(content);

            _content = new StringContent(serialisedJson, Encoding.UTF8, "application/json");
            return this;
        }

        private CookieContainer CreateCookieContainer(string baseUrl)
        {
            CookieContainer cookieContainer = new CookieContainer();

            var cookies = _cookieStore.GetCookies(baseUrl);
            // cookies?.Count makes a null store result end the loop at once (i < null is false),
            // leaving an empty container.
            for (var i = 0; i < cookies?.Count; i++)
            {
                cookieContainer.Add(new System.Uri(baseUrl), cookies[i]);
            }

            return cookieContainer;
        }

        private void AddDiagnosticHeaders(HttpRequestMessage httpRequestMessage)
        {
            // TryAddWithoutValidation skips format checks, and its false return is ignored, so a
            // value it rejects is left out rather than failing the build.
            httpRequestMessage.Headers.TryAddWithoutValidation(
                DeviceManufacturerDiagnosticHeaderName,
                new List<string>{_deviceInfo.DeviceManufacturer});
            httpRequestMessage.Headers.TryAddWithoutValidation(
                DeviceModelDiagnosticHeaderName,
                new List<string>{_deviceInfo.DeviceModel});
            httpRequestMessage.Headers.TryAddWithoutValidation(
                OsPlatformDiagnosticHeaderName,
                new List<string>{_deviceInfo.Platform.ToString()});
            httpRequestMessage.Headers.TryAddWithoutValidation(
                OsVersionDiagnosticHeaderName,
                new List<string>{_deviceInfo.OsVersion});
            httpRequestMessage.Headers.TryAddWithoutValidation(
                AppNameDiagnosticHeaderName,
                new List<string>{_appInfo.AppName});
            httpRequestMessage.Headers.TryAddWithoutValidation(
                AppVersionDiagnosticHeaderName,
                new List<string>{_appInfo.AppVersion});
        }
    }
}
