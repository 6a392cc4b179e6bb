/*
 * Measures the provider's current local time against a start and end date as a fraction, clamping
 * it to 0–1. The dates are compared as given, with no time-zone conversion. The DateRange overload
 * forwards to the date pair.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Date
{
    /// <summary>
    /// How far the current time is through a period, from 0 before it starts to 1 once it has
    /// ended.
    /// </summary>
    public class DateTimeProgressCalculator : IDateTimeProgressCalculator
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public DateTimeProgressCalculator(IDateTimeProvider dateTimeProvider)
        {
            _dateTimeProvider = dateTimeProvider;
        }

        public float CalculateProgress(DateTime startDate, DateTime endDate)
        {
            var total = (endDate - startDate).TotalMilliseconds;
            // An end equal to or before the start would divide by zero or a negative span, so that
            // case jumps straight from 0 to 1 at the end date.
            if (total <= 0)
            {
                return _dateTimeProvider.CurrentDateTimeLocal() >= endDate ? 1f : 0f;
            }

            var elapsed = (_dateTimeProvider.CurrentDateTimeLocal() - startDate).TotalMilliseconds;
            // For example, with a start of 10:00, an end of 12:00 and a current time of 11:30, the
            // progress is 90/120 = 0.75. Any time after 12:00 gives 1.
            return (float)Math.Max(0, Math.Min(1, elapsed / total));
        }

        public float CalculateProgress(DateRange dateRange) => CalculateProgress(dateRange.StartDate, dateRange.EndDate);
    }
}
