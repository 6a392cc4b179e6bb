/*
 * Passes only when the requirement has an options collection containing the value; a null
 * collection fails every value.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class LimitedSelectionDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var options = ((LimitedSelectionValidationRequirement)requirement).Options;
            return options != null && options.Contains(value);
        }
    }
}
