/*
 * Passes when both the value and the Restriction, read as a string, parse as dates and the value
 * is not before the restriction.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Models.Quotes.Demands.Validation;

    public class MinimumDateDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var currentTest = DateTime.TryParse(value, out var currentDate);
            var restrictionTest = DateTime.TryParse(((MinimumValueValidationRequirement)requirement).Restriction as string, out var restriction);


            // DateTime.CompareTo returns -1, 0 or 1, so any result other than -1 means on or
            // after.
            return currentTest && restrictionTest && currentDate.CompareTo(restriction)!=-1;
        }
    }
}
