/*
 * Demand statuses; Complete aliases Satisfied, and NeedsAttention aliases Unsatisfied.
 */
namespace Bellalin.Mobile.Models.Quotes.Demands
{
    public enum QuoteJourneyProductDemandStatus
    {
        Unknown,
        Unsatisfied,
        Satisfied,
        RevalidationRequired,
        Complete = Satisfied,
        NeedsAttention = Unsatisfied
    }
}
