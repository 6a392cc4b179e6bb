/*
 * Returns an IDemandValidator chosen by a QuoteJourneyDemandType and a
 * QuoteJourneyValidationRequirement.
 */
using Bellalin.Mobile.Behaviors.Quote.Validators;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public interface IDemandValidatorFactory
    {
        IDemandValidator Create(QuoteJourneyDemandType demandType, QuoteJourneyValidationRequirement requirement);
    }
}
