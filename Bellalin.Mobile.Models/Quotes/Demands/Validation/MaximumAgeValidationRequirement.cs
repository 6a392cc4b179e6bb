using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the maximum age type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MaximumAgeValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="int"/> age value that was specified as the maximum allowed
        /// restriction on this requirement.
        /// </summary>
        public int MaxAge { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaximumAgeValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="maxAge">
        /// The <see cref="int"/> age that was specified as the maximum allowed
        /// restriction on <see cref="DateProductDemand.Date"/>.
        /// </param>
        public MaximumAgeValidationRequirement(QuoteJourneyProductDemandStatus status, int maxAge)
            : base(QuoteJourneyValidationRequirementType.MaximumAge, status)
        {
            // Stored without a range check, so zero or negative ages pass through; the parameter
            // documentation ties this limit to DateProductDemand.Date rather than to a number.
            MaxAge = maxAge;
        }
    }
}
