/*
 * Checks that a numeric answer is at least the requirement's minimum, with both compared as int
 * after parsing from text.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class MinimumValueDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            // Both values must be integers. The boundary value itself passes.
            var currentTest = int.TryParse(value, out var currentValue);
            // The restriction goes through ToString and then int.TryParse, so a stored 18 or "18"
            // both give 18, while 18.5 fails the check.
            var restrictionTest = int.TryParse(((MinimumValueValidationRequirement)requirement).Restriction.ToString(), out var restriction);

            return currentTest && restrictionTest && currentValue >= restriction;
        }
    }
}
