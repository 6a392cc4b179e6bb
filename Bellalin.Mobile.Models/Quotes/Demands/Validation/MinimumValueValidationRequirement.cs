using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the minimum value type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MinimumValueValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="int"/> value which specifies the minimum number that can be set
        /// on a demand.
        /// </summary>
        public object Restriction { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MinimumValueValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="restriction">
        /// The <see cref="int"/> value which specifies the minimum number that can be set
        /// on a demand.
        /// </param>
        public MinimumValueValidationRequirement(QuoteJourneyProductDemandStatus status, object restriction)
            : base(QuoteJourneyValidationRequirementType.MinimumValue, status)
        {
            // Typed as object despite the int documentation, so any boxed value or null is
            // accepted; comparing it against a demand value needs a type check first.
            Restriction = restriction;
        }
    }
}
