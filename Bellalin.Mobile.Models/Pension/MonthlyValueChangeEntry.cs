/*
 * Immutable record of one month's value change and fund value. The month and year numbers are
 * stored as given, without range checks.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension
{
    public class MonthlyValueChangeEntry
    {
        public int Month { get; }

        public int Year { get; }

        public decimal ValueChange { get; }

        public decimal FundValue { get; }

        public MonthlyValueChangeEntry(
            int month,
            int year,
            decimal valueChange,
            decimal fundValue)
        {
            Month = month;
            Year = year;
            ValueChange = valueChange;
            FundValue = fundValue;
        }
    }

}
