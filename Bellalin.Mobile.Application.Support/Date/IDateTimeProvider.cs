/*
 * Abstraction over the clock, giving the current UTC time, local time and local date.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Date
{
    public interface IDateTimeProvider
    {
        DateTime CurrentDateTimeUtc();
        DateTime CurrentDateTimeLocal();
        DateTime CurrentDateLocal();
    }
}
