/*
 * Passes when both the value and the requirement's Restriction, read as a string, parse as dates
 * and the value is not after the restriction.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Models.Quotes.Demands.Validation;

    public class MaximumDateDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var currentTest     = DateTime.TryParse(value, out var currentDate);
            // A Restriction that isn't a string becomes null through "as", and then every value
            // fails.
            var restrictionTest = DateTime.TryParse(((MaximumValueValidationRequirement)requirement).Restriction as string, out var restriction);

            return currentTest && restrictionTest && currentDate.CompareTo(restriction) != 1;
        }
    }
}
