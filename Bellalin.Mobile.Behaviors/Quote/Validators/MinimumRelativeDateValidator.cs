/*
 * Checks that a date string is no earlier than a limit found by moving the injected clock's
 * current local date backward by each part of the requirement's offset.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Application.Support.Date;
    using Models.Quotes.Demands.Validation;

    public class MinimumRelativeDateValidator : IDemandValidator
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public MinimumRelativeDateValidator(IDateTimeProvider dateTimeProvider) => _dateTimeProvider = dateTimeProvider;

        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            // Any other requirement type makes this cast throw InvalidCastException.
            var restriction = ((MinimumRelativeDateValidationRequirement) requirement).Restriction;
            
            // The limit is today minus the offset. Values at or after that limit pass, for example
            // anything within the last 5 years.
            var limitDate = _dateTimeProvider.CurrentDateLocal().AddYears(-restriction.Years)
                                .AddDays(-restriction.Days).AddHours(-restriction.Hours)
                                .AddMinutes(-restriction.Minutes).AddSeconds(-restriction.Seconds);
            
            // Null or unparseable text returns false instead of throwing, and parsing follows the
            // current culture.
            var parseResult = DateTime.TryParse(value, out var testValue);

            return parseResult && testValue >= limitDate;
        }
    }
}
