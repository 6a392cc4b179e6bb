using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Models.Quotes.Demands
{
    /// <summary>
    /// Represents a quote journey demand of the textual type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class TextualProductDemand : QuoteJourneyProductDemand
    {
        /// <summary>
        /// Gets or sets the text instance associated with this demand.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets the internal text instance that is associated with this demand.
        /// </summary>
        public override object Value => Text;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextualProductDemand"/> class.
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
        /// <param name="text">
        /// The initial <see cref="string"/> instance that is associated with this demand.
        /// </param>
        /// <param name="validationRequirements">
        /// The <see cref="QuoteJourneyValidationRequirement"/> instances that define which rules are applying on this demand.
        /// </param>
        /// <param name="warning">
        /// The <see cref="string"/> message that describes the warning (if any) violated when validating <paramref name="text"/>.
        /// </param>
        public TextualProductDemand(
            string id,
            QuoteJourneyProductDemandStatus status,
            bool isLocked,
            string text,
            IList<QuoteJourneyValidationRequirement> validationRequirements,
            string warning)
            : base(id, QuoteJourneyDemandType.Text, status, isLocked, validationRequirements, warning)
        {
            // Stored through the public setter so Value returns this string directly; null and
            // empty text are kept as given, and ResetValue sets it back to null rather than to an
            // empty string.
            Text = text;
        }

        /// <summary>
        /// Resets the current value associated with this demand to its default.
        /// </summary>
        public override void ResetValue() => Text = null;
    }
}
