/*
 * Checks a string value against a QuoteJourneyValidationRequirement and returns a bool.
 */
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    public interface IDemandValidator
    {
        bool Validate (QuoteJourneyValidationRequirement requirement, string value);
    }
}
