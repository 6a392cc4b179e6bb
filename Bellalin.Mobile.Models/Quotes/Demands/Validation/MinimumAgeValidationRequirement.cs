using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the minimum age type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MinimumAgeValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="int"/> age value that was specified as the minimum allowed
        /// restriction on this requirement.
        /// </summary>
        public int MinAge { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MinimumAgeValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="minAge">
        /// The <see cref="int"/> age that was specified as the minimum allowed
        /// restriction on <see cref="DateProductDemand.Date"/>.
        /// </param>
        public MinimumAgeValidationRequirement(QuoteJourneyProductDemandStatus status, int minAge)
            : base(QuoteJourneyValidationRequirementType.MinimumAge, status)
        {
            // Stored without a range check, so zero or negative ages pass through; the parameter
            // documentation ties this limit to DateProductDemand.Date rather than to a number.
            MinAge = minAge;
        }
    }
}
