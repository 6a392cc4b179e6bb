/*
 * Passes when the value's length is at least MinLength; a null value fails even when MinLength is
 * zero.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class MinimumLengthDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var result =
                value?.Length >=
                ((MinimumLengthValidationRequirement) requirement).MinLength;
            return result;
        }
    }
}
