using System;

namespace Bellalin.Mobile.Application.Support.Extensions.Droid
{
    /// <summary>
    /// Converts between .NET dates and the milliseconds since the Unix epoch that Java dates hold.
    /// </summary>
    public static class JavaDateExtensions
    {
        /// <summary>
        /// The date's value is read as UTC whatever its Kind, so a local time is not shifted.
        /// </summary>
        public static long UtcToUnix(this DateTime utcDateTime) =>
            (long)(DateTime.SpecifyKind(utcDateTime, DateTimeKind.Utc) - DateTime.UnixEpoch).TotalMilliseconds;

        public static DateTime UnixToUtc(this long unixMilliseconds) =>
            DateTime.UnixEpoch.AddMilliseconds(unixMilliseconds);
    }
}
