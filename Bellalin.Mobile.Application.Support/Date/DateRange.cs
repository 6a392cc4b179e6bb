using System;

namespace Bellalin.Mobile.Application.Support.Date
{
    /// <summary>
    /// A span of time from <see cref="StartDate"/> to <see cref="EndDate"/>.
    /// </summary>
    public class DateRange
    {
        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public DateRange(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }
    }
}
