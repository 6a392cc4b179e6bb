/*
 * Names HTTP status codes 423 (account locked) and 429 (too many requests) as HttpStatusCode
 * constants.
 */
using System.Net;

namespace Bellalin.Mobile.Services.Authentication
{
    public static class AuthenticationHttpStatusCodes
    {
        public const HttpStatusCode AccountLocked = (HttpStatusCode) 423;

        public const HttpStatusCode TooManyRequests = (HttpStatusCode)429;
    }
}
