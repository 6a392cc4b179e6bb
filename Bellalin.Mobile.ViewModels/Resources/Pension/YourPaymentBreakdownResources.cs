/*
 * Provides the payment-breakdown headings, trend subheadings and pieces of time phrases through
 * IYourPaymentBreakdownResources. Every value comes from PensionStrings except the date format,
 * which is read from DateTimeValueConverterStrings.
 */
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class YourPaymentBreakdownResources : IYourPaymentBreakdownResources
    {
        public string AllTimeHeadingFormat => PensionStrings.YourPaymentBreakdownHeadingFormat;

        public string LastTwelveMonthsHeadingFormat => PensionStrings.YourPaymentBreakdownTwelveMonthsHeadingFormat;

        /// <summary>
        /// Three subheading variants are exposed; picking the positive, negative or neutral one is
        /// left to the caller.
        /// </summary>
        public string LastTwelveMonthsSubheadingPositive => PensionStrings.YourPaymentBreakdownTwelveMonthPositiveText;

        public string LastTwelveMonthsSubheadingNegative => PensionStrings.YourPaymentBreakdownTwelveMonthNegativeText;

        public string LastTwelveMonthsSubheadingNeutral => PensionStrings.YourPaymentBreakdownTwelveMonthNeutralText;

        /// <summary>
        /// Singular and plural forms are separate properties; choosing between them by count is
        /// left to the caller.
        /// </summary>
        public string YearFormat => PensionStrings.YearFormat;

        public string YearsFormat => PensionStrings.YearsFormat;

        public string MonthFormat => PensionStrings.MonthFormat;

        public string MonthsFormat => PensionStrings.MonthsFormat;

        public string Ago => PensionStrings.Ago;

        public string PensionDateFormat => DateTimeValueConverterStrings.PensionDate;
    }
}
