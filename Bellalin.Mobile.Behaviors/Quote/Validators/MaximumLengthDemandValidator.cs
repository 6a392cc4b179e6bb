/*
 * Passes when the value's length is at most MaxLength; a null value fails because the lifted
 * comparison yields false.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using Models.Quotes.Demands.Validation;

    public class MaximumLengthDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var result =
                value?.Length <= ((MaximumLengthValidationRequirement) requirement).MaxLength;
            return result;
        }
    }
}
