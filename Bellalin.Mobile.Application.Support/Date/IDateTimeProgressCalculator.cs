/*
 * Contract giving a float progress between a start and end date, or across a date range.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Date
{
    public interface IDateTimeProgressCalculator
    {
        float CalculateProgress(DateTime startDate, DateTime endDate);
        float CalculateProgress(DateRange dateRange);
    }
}
