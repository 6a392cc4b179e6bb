/*
 * An immutable chart point holding a date and a decimal value, both set once by the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Charts
{
    [ExcludeFromCodeCoverage]
    public sealed class AreaChartDataItem
    {
        public DateTime Date { get; }

        public decimal Value { get; }

        public AreaChartDataItem(DateTime date, decimal value)
        {
            Date = date;
            Value = value;
        }
    }
}
