using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the limited selection type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class LimitedSelectionValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the list of <see cref="string"/> options which were specified as a restriction on this requirement.
        /// </summary>
        public IList<string> Options { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LimitedSelectionValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="options">
        /// The list of <see cref="string"/> options which were specified as a restriction
        /// on this requirement.
        /// </param>
        public LimitedSelectionValidationRequirement(QuoteJourneyProductDemandStatus status, IList<string> options)
            : base(QuoteJourneyValidationRequirementType.LimitedSelection, status)
        {
            // The allowed options are kept as the given list reference; duplicates, an empty list
            // or null are accepted here without any check.
            Options = options;
        }
    }
}
