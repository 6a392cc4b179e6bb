/*
 * Breakdown periods; AllTime is zero, the default.
 */
namespace Bellalin.Mobile.Models.Pension
{
    public enum PaymentBreakdownType
    {
        AllTime,
        LastTwelveMonths
    }
}
