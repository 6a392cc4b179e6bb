using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the regular expression type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class RegularExpressionValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the <see cref="Regex"/> restriction set on this requirement.
        /// </summary>
        public Regex RegularExpression { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegularExpressionValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="regex">
        /// The <see cref="Regex"/> restriction set on this requirement.
        /// </param>
        public RegularExpressionValidationRequirement(QuoteJourneyProductDemandStatus status, Regex regex)
            : base(QuoteJourneyValidationRequirementType.RegularExpression, status)
        {
            // The Regex instance is kept as given, so its options and timeout are whatever the
            // caller built it with; null is stored without a check.
            RegularExpression = regex;
        }
    }
}
