using System.Collections.Generic;
using System.Net;

namespace Bellalin.Mobile.Components.Http.Connection
{
    /// <summary>
    /// The platform's cookie store that native HTTP clients share.
    /// </summary>
    public interface INativeCookieHandler
    {
        global::ModernHttpClient.NativeCookieHandler UnderlyingHandler { get; }

        List<Cookie> Cookies { get; }

        void DeleteCookies();
    }
}
