/*
 * Converts and formats dates. Missing dates collapse to the default DateTime, strings parse with
 * en-GB rules, and day numbers map to English ordinal suffixes.
 */
using System;
using System.Globalization;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class DateTimeExtensions
    {
        private const string SuffixSt = "st";
        private const string SuffixNd = "nd";
        private const string SuffixRd = "rd";
        private const string SuffixTh = "th";

        /// <summary>
        /// A null input gives default(DateTime), which is midnight on day 1 of month 1 of year 1.
        /// </summary>
        public static DateTime GetDateTime(this DateTime? nullableDateTime) => nullableDateTime ?? default(DateTime);

        public static DateTime? ConvertToDateTime(this string date)
        {
            DateTime? dateTimeResult = null;

            try
            {
                // en-GB reads numeric dates day first, so "03/04" parses as day 3 of month 4.
                dateTimeResult = DateTime.Parse(date, new CultureInfo("en-GB"));
            }
            catch (Exception exception)
            {
                // Any parse failure, including null input, is logged and yields null instead of
                // throwing.
                Logger.Log($"Error converting document date: {date}", exception);
            }

            return dateTimeResult;
        }

        /// <summary>
        /// Days 11, 12 and 13 fall through to "th". A null date becomes day 1 and gives "st".
        /// </summary>
        public static string GetSuperscriptOrdinal(this DateTime? changeFutureDate) =>
            changeFutureDate.GetDateTime().Day switch
            {
                1 or 21 or 31 => SuffixSt,
                2 or 22 => SuffixNd,
                3 or 23 => SuffixRd,
                _ => SuffixTh,
            };
    }
}
