/*
 * Wraps the ModernHttpClient native cookie handler, exposing its cookie list and a delete-all call
 * to the connection.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ModernHttpClient;

namespace Bellalin.Mobile.Components.Http.Connection
{
    [ExcludeFromCodeCoverage]
    public class NativeCookieHandler : INativeCookieHandler
    {
        public NativeCookieHandler()
        {
            UnderlyingHandler = new global::ModernHttpClient.NativeCookieHandler();
        }

        public global::ModernHttpClient.NativeCookieHandler UnderlyingHandler { get; private set; }

        /// <summary>
        /// Returns the underlying handler's list directly rather than a copy made here.
        /// </summary>
        public List<System.Net.Cookie> Cookies => UnderlyingHandler.Cookies;

        public void DeleteCookies() => UnderlyingHandler.DeleteCookies();
    }
}
