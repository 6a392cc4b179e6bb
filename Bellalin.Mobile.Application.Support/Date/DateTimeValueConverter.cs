using System;
using System.Globalization;

namespace Bellalin.Mobile.Application.Support.Date
{
    /// <summary>
    /// Formats and parses dates in the app's UK formats, held in DateTimeValueConverterStrings.
    /// </summary>
    public static class DateTimeValueConverter
    {
        private static readonly CultureInfo UkCulture = new CultureInfo("en-GB");

        /// <summary>
        /// The date as products show it, in the ProductDate format.
        /// </summary>
        public static string GetProductFormattedDate(DateTime date) =>
            date.ToString(DateTimeValueConverterStrings.ProductDate, UkCulture);

        /// <summary>
        /// The date as products show it; an empty string when there is no date.
        /// </summary>
        public static string GetProductFormattedDate(DateTime? date) =>
            date.HasValue ? GetProductFormattedDate(date.Value) : string.Empty;

        /// <summary>
        /// Parses text in exactly the given format; false, with the default date, otherwise.
        /// </summary>
        public static bool TryConvertToDate(string text, string format, out DateTime date) =>
            DateTime.TryParseExact(text, format, UkCulture, DateTimeStyles.None, out date);
    }
}
