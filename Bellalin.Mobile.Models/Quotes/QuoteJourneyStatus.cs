/*
 * Local journey states with Unknown at zero, numbered in declaration order without aliases.
 */
namespace Bellalin.Mobile.Models.Quotes
{
    public enum QuoteJourneyStatus
    {
        Unknown,
        SatisfyingDemands,
        DemandsSatisfied,
        GeneratingQuote,
        Quote,
        Declined,
        Failed,
        Cancelled,
        Completed,
        Confirmation,
        Information,
        Revalidation
    }
}
