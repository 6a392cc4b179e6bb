/*
 * Reads the device clock three ways: the current UTC instant, the local time, and today's local
 * date at midnight.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Date
{
    /// <summary>
    /// The device clock.
    /// </summary>
    public class DateTimeProvider : IDateTimeProvider
    {
        public DateTime CurrentDateTimeUtc() => DateTime.UtcNow;

        public DateTime CurrentDateTimeLocal() => DateTime.Now;

        public DateTime CurrentDateLocal() => DateTime.Today;
    }
}
