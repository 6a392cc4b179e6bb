namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class MinimumValueDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            // Both values must be integers. The boundary value itself passes.
            var parseResult = int.TryParse(value, out var res1);
            var parseResult2 = int.TryParse(((MinimumValueValidationRequirement)requirement).Restriction.ToString(), out var res2);

            var result = parseResult && parseResult2 && res1 >= res2;

            return result;
        }
    }
}
