/*
 * Contract for reading, replacing and clearing cookie collections keyed by URI.
 */
using System.Net;

namespace Bellalin.Mobile.Components.Cookies
{
    public interface ICookieStore
    {
        CookieCollection GetCookies(string uri);

        void InsertCookies(string uri, CookieCollection cookieCollection);

        void RemoveAllCookies();
    }
}
