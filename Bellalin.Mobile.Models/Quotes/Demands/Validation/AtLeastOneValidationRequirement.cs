using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands.Validation
{
    /// <summary>
    /// Represents a quote journey demand validation requirement of the at-least-one type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class AtLeastOneValidationRequirement : QuoteJourneyValidationRequirement
    {
        /// <summary>
        /// Gets the list of <see cref="QuoteJourneyValidationRequirement"/>
        /// instances that correspond to the restriction set on this requirement.
        /// </summary>
        public IList<QuoteJourneyValidationRequirement> Restrictions { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AtLeastOneValidationRequirement"/> class.
        /// </summary>
        /// <param name="status">
        /// The <see cref="QuoteJourneyProductDemandStatus"/> that this requirement sets.
        /// </param>
        /// <param name="restrictions">
        /// The list of <see cref="QuoteJourneyValidationRequirement"/>
        /// instances that correspond to the restriction set on this requirement.
        /// </param>
        public AtLeastOneValidationRequirement(
            QuoteJourneyProductDemandStatus status,
            IList<QuoteJourneyValidationRequirement> restrictions)
            : base(QuoteJourneyValidationRequirementType.AtLeastOne, status)
        {
            // Nested requirements are held as a list reference, so an AtLeastOne requirement can
            // contain further AtLeastOne entries; an empty or null list is stored without any
            // check.
            Restrictions = restrictions;
        }
    }
}
