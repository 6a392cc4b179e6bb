using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Error.Exception;
using ModernHttpClient;
using Exception = System.Exception;

namespace Bellalin.Mobile.Components.Http.Connection.Native
{
    public class ModernHttpNativeClientFactory : INativeHttpClientFactory
    {
        /// <summary>
        /// Two minutes, shared by both factory methods so cookie and cookieless clients time out
        /// alike.
        /// </summary>
        private const int HandlerTimeoutSeconds = 120;

        /// <summary>
        /// Uses the ModernHttpClient nuget package to reduce code by using different httpclients during early app development.
        /// This could be replaced with a custom native HTTP implementation.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public HttpClient CreateNativeHttpClient()
        {
            // Redirects are not followed, so callers see 3xx responses themselves and must handle
            // them.
            var handler = new NativeMessageHandler
            {
                AllowAutoRedirect = false,
                Timeout = System.TimeSpan.FromSeconds(HandlerTimeoutSeconds)
            };

            // The handler is owned by the returned client and is disposed with it.
            return new HttpClient(handler);
        }

        /// <summary>
        /// Uses the ModernHttpClient nuget package to reduce code by using different httpclients during early app development.
        /// This could be replaced with a custom native HTTP implementation.
        /// </summary>
        public HttpClient CreateNativeHttpClient(CookieContainer cookieContainer, INativeCookieHandler nativeCookieHandler)
        {
            // Both checks run before any handler is built, so a null argument never yields a
            // half-configured client.
            Throw.IfNull(cookieContainer, nameof(cookieContainer));
            Throw.IfNull(nativeCookieHandler, nameof(nativeCookieHandler));

            // Compression and the handler timeout stay enabled; the native cookie handler is
            // passed in so native and managed cookie stores are used together.
            var handler = new NativeMessageHandler(/*disableCompression*/ false, /*disableTimeout*/ false, nativeCookieHandler.UnderlyingHandler)
            {
                CookieContainer = cookieContainer,
                AllowAutoRedirect = false,
                Timeout = System.TimeSpan.FromSeconds(HandlerTimeoutSeconds)
            };

            return new HttpClient(handler);
        }
    }
}
