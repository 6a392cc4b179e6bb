/*
 * Validation rule kinds, defaulting to Unknown, with four trailing aliases.
 */
namespace Bellalin.Mobile.Models.Quotes
{
    public enum QuoteJourneyValidationRequirementType
    {
        Unknown,
        Optionality,
        LimitedSelection,
        MinimumLength,
        MaximumLength,
        RegularExpression,
        MinimumAge,
        MaximumAge,
        Boolean,
        AtLeastOne,
        MinimumValue,
        MaximumValue,
        MaximumRelativeDate,
        MinimumRelativeDate,
        RelativeDateMaximumAge,
        RelativeDateMinimumAge,
        /// <summary>
        /// Aliases: BooleanRule equals Boolean, None equals Unknown, and RelativeDateMaximum and
        /// RelativeDateMinimum equal the relative-date bounds.
        /// </summary>
        BooleanRule = Boolean,
        None = Unknown,
        RelativeDateMaximum = MaximumRelativeDate,
        RelativeDateMinimum = MinimumRelativeDate
    }
}
