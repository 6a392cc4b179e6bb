using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the optionality type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class OptionalityValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="DemandOptionalityType"/> restriction set on this requirement.
        /// </summary>
        public DemandOptionalityType Restriction { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionalityValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="restriction">
        /// The <see cref="DemandOptionalityType"/> restriction set on this requirement.
        /// </param>
        public OptionalityValidationRequirement(
            QuoteJourneyProductDemandStatus status,
            DemandOptionalityType restriction)
            : base(QuoteJourneyValidationRequirementType.Optionality, status)
        {
            // Holds the DemandOptionalityType that applies to the demand; the Status passed to the
            // base constructor is what this requirement sets when it applies.
            Restriction = restriction;
        }
    }
}
