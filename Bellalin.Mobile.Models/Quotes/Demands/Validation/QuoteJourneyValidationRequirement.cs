using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Defines the minimum serializable base of a quote journey demand validation requirement.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="QuoteJourneyValidationRequirementType"/> of this requirement.
        /// </summary>
        public QuoteJourneyValidationRequirementType Type { get; }

        /// <summary>
        /// Gets the <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </summary>
        public QuoteJourneyProductDemandStatus Status { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuoteJourneyValidationRequirement"/> class.
        /// </summary>
        /// <param name="type">
        /// The <see cref="QuoteJourneyValidationRequirementType"/> that corresponds to the requirement.
        /// </param>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        public QuoteJourneyValidationRequirement(QuoteJourneyValidationRequirementType type, QuoteJourneyProductDemandStatus status)
        {
            // Each subclass passes its own fixed type here, so Type can be switched on to pick
            // which subclass to cast to.
            Type = type;
            // The status this requirement sets is separate from the demand's own Status, which
            // holds only its initial value.
            Status = status;
        }
    }
}
