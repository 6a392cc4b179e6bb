using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the minimum length type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MinimumLengthValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="int"/> value which specifies the minimum allowed length of a demand.
        /// </summary>
        public int MinLength { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MinimumLengthValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="minLength">
        /// The <see cref="int"/> value which specifies the minimum allowed length of a demand.
        /// </param>
        public MinimumLengthValidationRequirement(QuoteJourneyProductDemandStatus status, int minLength)
            : base(QuoteJourneyValidationRequirementType.MinimumLength, status)
        {
            // Stored without a range check, and nothing here ensures it stays at or below any
            // maximum length set on the same demand.
            MinLength = minLength;
        }
    }
}
