/*
 * Demand value types, with Unknown as the zero default.
 */
namespace Bellalin.Mobile.Models.Quotes.Demands
{
    public enum QuoteJourneyDemandType
    {
        Unknown,
        Text,
        Date,
        Boolean,
        Integer
    }
}
