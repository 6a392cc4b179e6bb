/*
 * Checks that a date string falls no later than a limit found by moving the injected clock's
 * current local date forward by the requirement's offset. Any requirement type other than
 * MaximumRelativeDateValidationRequirement makes the cast throw.
 */
namespace Bellalin.Mobile.Behaviors.Quote.Validators
{
    using System;

    using Application.Support.Date;
    using Models.Quotes.Demands.Validation;

    public class MaximumRelativeDateValidator : IDemandValidator
    {
        private readonly IDateTimeProvider _dateTimeProvider;

        public MaximumRelativeDateValidator(IDateTimeProvider dateTimeProvider) => _dateTimeProvider = dateTimeProvider;

        public bool Validate(QuoteJourneyValidationRequirement requirement, string value)
        {
            var restriction = ((MaximumRelativeDateValidationRequirement) requirement).Restriction;
            // The limit is today plus the offset, for example plus 30 days. Months are not part of
            // the offset.
            var limitDate = _dateTimeProvider.CurrentDateLocal().AddYears(restriction.Years)
                                .AddDays(restriction.Days).AddHours(restriction.Hours)
                                .AddMinutes(restriction.Minutes).AddSeconds(restriction.Seconds);

            // Parsing follows the current culture, and null or unparseable text returns false
            // instead of throwing.
            var parseResult = DateTime.TryParse(value, out var testValue);

            // The check is inclusive, so a value equal to the limit passes.
            return parseResult && testValue <= limitDate;
        }
    }
}
