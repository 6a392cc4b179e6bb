// Stand-in for ModernHttpClient's NativeCookieHandler (the ModernHttpClient package is not served here):
// the cookies that requests made through a NativeMessageHandler received, kept in memory.
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ModernHttpClient
{
    public class NativeCookieHandler
    {
        private readonly object _lock = new object();
        private readonly List<Cookie> _cookies = new List<Cookie>();

        public List<Cookie> Cookies
        {
            get
            {
                lock (_lock)
                {
                    return _cookies.ToList();
                }
            }
        }

        public void SetCookies(IEnumerable<Cookie> cookies)
        {
            lock (_lock)
            {
                foreach (Cookie cookie in cookies)
                {
                    _cookies.RemoveAll(c => c.Name == cookie.Name && c.Domain == cookie.Domain && c.Path == cookie.Path);
                    _cookies.Add(cookie);
                }
            }
        }

        public void DeleteCookies()
        {
            lock (_lock)
            {
                _cookies.Clear();
            }
        }
    }
}
