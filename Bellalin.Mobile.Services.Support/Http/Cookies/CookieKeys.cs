/*
 * Holds one string constant naming a cookie, excluded from coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Support.Http.Cookies
{
    [ExcludeFromCodeCoverage]
    public static class CookieKeys
    {
        public const string AuthenticationCookieKey = "PD-ID";
    }
}
