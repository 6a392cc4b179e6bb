using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Models.Quotes.Demands
{
    /// <summary>
    /// Represents a quote journey demand of the integer type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class IntegerProductDemand : QuoteJourneyProductDemand
    {
        /// <summary>
        /// Gets or sets the numeric instance associated with this demand.
        /// </summary>
        public int? Number { get; set; }

        /// <summary>
        /// Gets the internal numeric instance that is associated with this demand.
        /// </summary>
        public override object Value => Number;

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegerProductDemand"/> class.
        /// </summary>
        /// <param name="id">
        /// The unique <see cref="string"/> which identifies the demand.
        /// </param>
        /// <param name="status">
        /// The current <see cref="QuoteJourneyProductDemandStatus"/> of the demand.
        /// </param>
        /// <param name="isLocked">
        /// Expresses whether the demand is locked for modification or not.
        /// </param>
        /// <param name="number">
        /// The initial <see cref="int"/> instance that is associated with this demand.
        /// </param>
        /// <param name="validationRequirements">
        /// The <see cref="QuoteJourneyValidationRequirement"/> instances that define which rules are applying on this demand.
        /// </param>
        /// <param name="warning">
        /// The <see cref="string"/> message that describes the warning (if any) violated when validating <paramref name="number"/>.
        /// </param>
        public IntegerProductDemand(
            string id,
            QuoteJourneyProductDemandStatus status,
            bool isLocked,
            int? number,
            IList<QuoteJourneyValidationRequirement> validationRequirements,
            string warning)
            : base(id, QuoteJourneyDemandType.Integer, status, isLocked, validationRequirements, warning)
        {
            // Stored through the public setter so Value returns this number boxed as an int, or
            // null when no number was given; ResetValue later clears the same property back to
            // null.
            Number = number;
        }

        /// <summary>
        /// Resets the current value associated with this demand to its default.
        /// </summary>
        public override void ResetValue() => Number = null;
    }
}
