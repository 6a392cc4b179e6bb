using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class StringExtensions
    {
        private static readonly Regex Whitespace = new Regex(@"\s+");

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

        public static bool IsNullOrWhitespace(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool IsNotNullOrWhitespace(this string value) => !string.IsNullOrWhiteSpace(value);

        public static string CapitalizeFirstLetter(this string value) =>
            string.IsNullOrEmpty(value) ? value : char.ToUpperInvariant(value[0]) + value.Substring(1);

        /// <summary>
        /// True when both strings are set and value holds toFind under the given comparison.
        /// </summary>
        public static bool CaseInsensitiveContains(this string value, string toFind, StringComparison comparison) =>
            value != null && toFind != null && value.IndexOf(toFind, comparison) >= 0;

        /// <summary>
        /// Every start index of toFind in the text, overlapping matches included.
        /// </summary>
        public static IList<int> IndexOfAll(this string value, string toFind)
        {
            var indexes = new List<int>();
            if (value.IsNullOrEmpty() || toFind.IsNullOrEmpty())
            {
                return indexes;
            }

            for (var index = value.IndexOf(toFind, StringComparison.Ordinal); index >= 0; index = value.IndexOf(toFind, index + 1, StringComparison.Ordinal))
            {
                indexes.Add(index);
            }

            return indexes;
        }

        /// <summary>
        /// Replaces length characters from start with maskCharacter, within the text's bounds.
        /// </summary>
        public static string Mask(this string value, int start, int length, char maskCharacter)
        {
            if (value.IsNullOrEmpty())
            {
                return value;
            }

            var characters = value.ToCharArray();
            for (var index = Math.Max(0, start); index < Math.Min(characters.Length, start + length); index++)
            {
                characters[index] = maskCharacter;
            }

            return new string(characters);
        }

        /// <summary>
        /// Parses the text into an enum member by name, ignoring case; anything else gives
        /// defaultValue.
        /// </summary>
        public static TEnum ConvertToEnum<TEnum>(this string value, TEnum defaultValue) where TEnum : struct =>
            value != null && Enum.TryParse(value.Trim(), true, out TEnum result) && Enum.IsDefined(typeof(TEnum), result) ? result : defaultValue;

        /// <summary>
        /// Parses the text with the exact format; the date is only written when it parses.
        /// </summary>
        public static bool TryConvertToDate(this string value, string format, ref DateTime date)
        {
            var parsed = DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result);
            if (parsed)
            {
                date = result;
            }

            return parsed;
        }

        /// <summary>
        /// Turns standard Base64 into its URL-safe form: '+' and '/' become '-' and '_', and the
        /// '=' padding is dropped.
        /// </summary>
        public static string ToBase64UrlSafe(this string base64) =>
            base64?.TrimEnd('=').Replace('+', '-').Replace('/', '_');

        /// <summary>
        /// The form names take in analytics tags: trimmed, lower case, with hyphens for spaces.
        /// </summary>
        public static string AnalyticsName(this string name) =>
            name == null ? null : Whitespace.Replace(name.Trim().ToLowerInvariant(), "-");

        public static string JoinItemsWithSeparator<T>(this IEnumerable<T> items, string separator) =>
            items == null ? string.Empty : string.Join(separator, items.Select(item => item?.ToString()));

        /// <summary>
        /// The postcode trimmed, with each run of spaces inside it made one space; null stays null.
        /// </summary>
        public static string CleanPostcodeSpaces(this string postcode) =>
            postcode == null ? null : string.Join(" ", postcode.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
    }
}
