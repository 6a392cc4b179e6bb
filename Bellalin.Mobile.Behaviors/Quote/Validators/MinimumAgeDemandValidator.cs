/*
 * Passes when the value parses as a date and adding MinAge years lands at or before the current
 * local time; unparseable text fails.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Application.Support.Date;
    using Models.Quotes.Demands.Validation;

    public class MinimumAgeDemandValidator : IDemandValidator
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public MinimumAgeDemandValidator(IDateTimeProvider dateTimeProvider) => _dateTimeProvider = dateTimeProvider;

        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var result = DateTime.TryParse(value, out var convertedValue) && convertedValue
                             .AddYears(((MinimumAgeValidationRequirement)requirement).MinAge) <= _dateTimeProvider.CurrentDateTimeLocal();

            return result;
        }
    }
}
