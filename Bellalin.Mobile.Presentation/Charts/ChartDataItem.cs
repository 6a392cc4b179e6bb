/*
 * An immutable named chart slice with a decimal value and a color string, each stored exactly as
 * passed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Charts
{
    [ExcludeFromCodeCoverage]
    public sealed class ChartDataItem
    {
        public string Name { get; }

        public decimal Value { get; }

        public string Color { get; }

        public ChartDataItem(string name, decimal value, string color)
        {
            Name = name;
            Value = value;
            Color = color;
        }
    }
}
