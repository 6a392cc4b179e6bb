using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the minimum relative date type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MinimumRelativeDateValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="DateDifference"/> restriction set on this requirement.
        /// </summary>
        public DateDifference Restriction { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MinimumRelativeDateValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="restriction">
        /// The <see cref="DateDifference"/> restriction set on this requirement.
        /// </param>
        public MinimumRelativeDateValidationRequirement(QuoteJourneyProductDemandStatus status, DateDifference restriction)
            : base(QuoteJourneyValidationRequirementType.MinimumRelativeDate, status)
        {
            // Holds a DateDifference rather than a fixed date, so the limit is a distance from
            // some reference date instead of an absolute calendar day.
            Restriction = restriction;
        }
    }
}
