/*
 * Passes when the value and the Restriction's string form both parse as integers and the value
 * does not exceed it.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class MaximumValueDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var currentTest = int.TryParse(value, out var currentValue);
            // Text such as "2.5" fails int.TryParse, and a null Restriction throws here.
            var restrictionTest = int.TryParse(((MaximumValueValidationRequirement)requirement).Restriction.ToString(), out var restriction);

            return currentTest && restrictionTest && currentValue <= restriction;
        }
    }
}
