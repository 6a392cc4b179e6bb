/*
 * Holds three title and value pairs, for the low, medium and high projections, and an optional
 * footer text.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementProjectionTableViewModel : ElementViewModel
    {
        /// <summary>
        /// KeyValuePair is a struct, so these three properties are never null themselves; a
        /// default(KeyValuePair) argument gives a null key and a null value. ColumnFooter stays
        /// null when it is omitted.
        /// </summary>
        public KeyValuePair<string, string> LowProjectionTitleValue { get; }
        public KeyValuePair<string, string> MediumProjectionTitleValue { get; }
        public KeyValuePair<string, string> HighProjectionTitleValue { get; }
        public string ColumnFooter { get; }

        public ElementProjectionTableViewModel(KeyValuePair<string, string> lowProjectionTitleValue,
            KeyValuePair<string, string> mediumProjectionTitleValue,
            KeyValuePair<string, string> highProjectionTitleValue, string columnFooter = null)
        {
            LowProjectionTitleValue = lowProjectionTitleValue;
            MediumProjectionTitleValue = mediumProjectionTitleValue;
            HighProjectionTitleValue = highProjectionTitleValue;
            ColumnFooter = columnFooter;
        }
    }
}
