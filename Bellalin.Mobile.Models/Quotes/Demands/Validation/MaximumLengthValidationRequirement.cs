using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the maximum length type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MaximumLengthValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="int"/> value which specifies the maximum allowed length of a demand.
        /// </summary>
        public int MaxLength { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MaximumLengthValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="maxLength">
        /// The <see cref="int"/> value which specifies the maximum allowed length of a demand.
        /// </param>
        public MaximumLengthValidationRequirement(QuoteJourneyProductDemandStatus status, int maxLength)
            : base(QuoteJourneyValidationRequirementType.MaximumLength, status)
        {
            // Stored without a range check, so a zero or negative maximum length is accepted here
            // as given and is not compared with any minimum length.
            MaxLength = maxLength;
        }
    }
}
