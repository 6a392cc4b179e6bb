/*
 * Checks a string value against a QuoteJourneyProductDemand and returns a bool.
 */
using Bellalin.Mobile.Models.Quotes.Demands;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public interface IQuoteJourneyDemandValidator
    {
        bool ValidateDemandInput(QuoteJourneyProductDemand demand, string value);
    }
}
