/*
 * Passes when the requirement carries a regex that matches the value, with null text tested as an
 * empty string; a missing regex fails.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class RegularExpressionDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var regex = ((RegularExpressionValidationRequirement) requirement).RegularExpression;
            return regex != null && regex.IsMatch(value ?? string.Empty);
        }
    }
}
