using System.Net;
using System.Net.Http;

namespace Bellalin.Mobile.Components.Http.Connection.Native
{
    /// <summary>
    /// Creates HTTP clients over the platform's native handler.
    /// </summary>
    public interface INativeHttpClientFactory
    {
        HttpClient CreateNativeHttpClient();

        HttpClient CreateNativeHttpClient(CookieContainer cookieContainer, INativeCookieHandler nativeCookieHandler);
    }
}
