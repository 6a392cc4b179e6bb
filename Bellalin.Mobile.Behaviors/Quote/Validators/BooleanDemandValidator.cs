/*
 * Passes when the value converts to a boolean equal to the requirement's Restriction; null
 * converts to false, and other non-boolean text throws FormatException.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Models.Quotes.Demands.Validation;

    public class BooleanDemandValidator : IDemandValidator
    {
        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            return Convert.ToBoolean(value) == ((BooleanValidationRequirement)requirement).Restriction;
        }
    }
}
