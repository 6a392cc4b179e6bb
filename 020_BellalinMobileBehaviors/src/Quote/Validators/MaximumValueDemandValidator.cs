namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class MaximumValueDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            // Both values must parse as integers, so decimals or an out-of-range value fail.
            var parseResult = int.TryParse(value, out var res1);
            var parseResult2 = int.TryParse(((MaximumValueValidationRequirement)requirement).Restriction.ToString(), out var res2);

            var result = parseResult && parseResult2 && res1 <= res2;

            return result;
        }
    }
}
