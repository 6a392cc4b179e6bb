/*
 * Passes when the value parses as a date no earlier than the current local time minus MaxAge
 * years, and unparseable text fails.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Application.Support.Date;
    using Models.Quotes.Demands.Validation;

    public class MaximumAgeDemandValidator : IDemandValidator
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public MaximumAgeDemandValidator(IDateTimeProvider dateTimeProvider) => _dateTimeProvider = dateTimeProvider;

        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            // The cutoff carries the current time of day, so a date exactly MaxAge years before
            // today, parsed as midnight, falls before it and fails.
            var result = DateTime.TryParse(value, out var convertedValue) && _dateTimeProvider.CurrentDateTimeLocal()
                             .AddYears(-((MaximumAgeValidationRequirement)requirement).MaxAge) <= convertedValue;

            return result;
        }
    }
}
