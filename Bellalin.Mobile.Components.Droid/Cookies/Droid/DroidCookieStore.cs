/*
 * Adds Android WebView cookie handling to the in-memory cookie store: it can set a cookie string
 * for a URL, flush cookies to storage, and clear all browser cookies when the base class asks for
 * it.
 */
using Android.Webkit;
using Bellalin.Mobile.Components.Http.Connection;

namespace Bellalin.Mobile.Components.Cookies.Droid
{
    public class DroidCookieStore : InMemoryCookieStore
    {
        public DroidCookieStore(INativeCookieHandler nativeCookieHandler) : base(nativeCookieHandler)
        {
        }

        public void InsertCookie(string url, string value) => CookieManager.Instance.SetCookie(url, value);

        public void Flush() => CookieManager.Instance.Flush();

        protected override void ClearNativeBrowserCookies()
        {
            var cookieManager = CookieManager.Instance;
            // The null argument means no callback is notified when the removal finishes.
            cookieManager.RemoveAllCookies(null);
        }
    }
}
