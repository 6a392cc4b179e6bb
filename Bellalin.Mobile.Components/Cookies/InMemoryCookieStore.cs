/*
 * Keeps cookie collections in a dictionary keyed by the exact URI string. Clearing also reaches
 * the native cookie handler and a platform-specific browser cleanup supplied by subclasses.
 */
using System.Collections.Generic;
using System.Net;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Http.Connection;

namespace Bellalin.Mobile.Components.Cookies
{
    public abstract class InMemoryCookieStore : ICookieStore
    {
        /// <summary>
        /// Keys are compared as plain strings, so differently written forms of one URI are separate
        /// entries.
        /// </summary>
        private readonly IDictionary<string, CookieCollection> _cookieMap = new Dictionary<string, CookieCollection>();
        private readonly INativeCookieHandler _nativeCookieHandler;

        public InMemoryCookieStore(INativeCookieHandler nativeCookieHandler)
        {
            _nativeCookieHandler = nativeCookieHandler;
        }

        public CookieCollection GetCookies(string uri)
        {
            Throw.IfNullOrEmpty(uri, nameof(uri));
            // Returns null when nothing has been stored for the URI.
            _cookieMap.TryGetValue(uri, out CookieCollection cookieCollection);
            return cookieCollection;
        }

        public void InsertCookies(string uri, CookieCollection cookieCollection)
        {
            Throw.IfNullOrEmpty(uri, nameof(uri));
            Throw.IfNull(cookieCollection, nameof(cookieCollection));

            // An insert replaces the whole collection for the URI; cookies are not merged with
            // earlier ones.
            if (_cookieMap.ContainsKey(uri))
            {
                _cookieMap.Remove(uri);
            }

            _cookieMap.Add(uri, cookieCollection);
        }

        public void RemoveAllCookies()
        {
            _cookieMap.Clear();
            _nativeCookieHandler.DeleteCookies();
            ClearNativeBrowserCookies();
        }

        protected abstract void ClearNativeBrowserCookies();
    }
}
