using System;
using System.Collections.Generic;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Models.Quotes.Demands
{
    /// <summary>
    /// Represents a quote journey demand of the date type.
    /// </summary>
    public sealed class DateProductDemand : QuoteJourneyProductDemand
    {
        /// <summary>
        /// Gets or sets the date instance associated with this demand.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets a serialized representation of the internal date
        /// instance that is associated with this demand.
        /// </summary>
        public override object Value => Date?.ToString("yyyy-MM-dd");

        /// <summary>
        /// Initializes a new instance of the <see cref="DateProductDemand"/> class.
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
        /// <param name="date">
        /// The initial <see cref="DateTime"/> instance that is associated with this demand.
        /// </param>
        /// <param name="validationRequirements">
        /// The <see cref="QuoteJourneyValidationRequirement"/> instances that define which rules are applying on this demand.
        /// </param>
        /// <param name="warning">
        /// The <see cref="string"/> message that describes the warning (if any) violated when validating <paramref name="date"/>.
        /// </param>
        public DateProductDemand(
            string id,
            QuoteJourneyProductDemandStatus status,
            bool isLocked,
            DateTime? date,
            IList<QuoteJourneyValidationRequirement> validationRequirements,
            string warning)
            : base(id, QuoteJourneyDemandType.Date, status, isLocked, validationRequirements, warning)
        {
            // Stored through the public setter, so ResetValue and later edits act on the same
            // property that Value formats; a null date leaves Value null rather than an empty
            // string.
            Date = date;
        }

        /// <summary>
        /// Resets the current value associated with this demand to its default.
        /// </summary>
        public override void ResetValue() => Date = null;
    }
}
