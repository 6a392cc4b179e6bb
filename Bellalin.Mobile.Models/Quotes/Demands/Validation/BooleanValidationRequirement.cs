using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the boolean type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class BooleanValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="bool"/> restriction set on this requirement.
        /// </summary>
        public bool Restriction { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="restriction">
        /// The <see cref="bool"/> restriction set on this requirement.
        /// </param>
        public BooleanValidationRequirement(QuoteJourneyProductDemandStatus status, bool restriction)
            : base(QuoteJourneyValidationRequirementType.Boolean, status)
        {
            // Holds the expected boolean answer for this requirement; the Status passed to the
            // base constructor is what this requirement sets when it applies.
            Restriction = restriction;
        }
    }
}
