/*
 * Formats decimals as currency and tests nullable or plain decimals for being present, non-zero,
 * positive or non-negative.
 */
using System.Globalization;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class DecimalExtensions
    {
        private const string DefaultCultureId = "en-GB";

        public static string ToCurrencyString(this decimal value, int decimalPlaces = 2, string cultureId = DefaultCultureId)
        {
            var culture = new CultureInfo(cultureId);

            var numberFormat = culture.NumberFormat;
            // The CultureInfo is created fresh here, so this change affects only this call. For
            // example, 1234.56m gives "£1,234.56" by default and "£1,235" with decimalPlaces 0.
            numberFormat.CurrencyDecimalDigits = decimalPlaces;

            return value.ToString("C", culture);
        }

        /// <summary>
        /// In the nullable overloads, a null value always gives false.
        /// </summary>
        public static bool IsNonZeroValue(this decimal? value) => value.HasValue && value.Value != default(decimal);

        public static bool IsNonZeroValue(this decimal value) => value != default(decimal);

        public static bool IsPositiveValue(this decimal? value) => value.HasValue && value.Value > default(decimal);

        public static bool IsPositiveOrZeroValue(this decimal? value) => value.HasValue && value.Value >= default(decimal);
    }
}
