/*
 * Declares the read-only text for a payment breakdown: headings for the all-time and
 * last-twelve-months views, three subheadings for positive, negative and neutral, and wording for
 * dates and durations.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface IYourPaymentBreakdownResources
	{
		string AllTimeHeadingFormat { get; }
		string LastTwelveMonthsHeadingFormat { get; }
		string LastTwelveMonthsSubheadingPositive { get; }
		string LastTwelveMonthsSubheadingNegative { get; }
		string LastTwelveMonthsSubheadingNeutral { get; }
		/// <summary>
		/// Singular and plural forms are separate members, so choosing by count is left to the
		/// caller.
		/// </summary>
		string YearFormat { get; }
		string YearsFormat { get; }
		string MonthFormat { get; }
		string MonthsFormat { get; }
		string Ago { get; }
		string PensionDateFormat { get; }
	}
}
