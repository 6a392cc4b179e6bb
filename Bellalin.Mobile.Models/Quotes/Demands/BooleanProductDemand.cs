/*
 * Holds a quote-journey demand whose answer is a nullable yes/no. The constructor fixes the demand
 * type as Boolean in the base class, and the base Value getter is exposed through Flag.
 */
using Bellalin.Mobile.Models.Quotes.Demands.Validation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes.Demands
{
    [ExcludeFromCodeCoverage]
    public sealed class BooleanProductDemand : QuoteJourneyProductDemand
    {
        public BooleanProductDemand(string id,
                                    QuoteJourneyProductDemandStatus status,
                                    bool isLocked,
                                    bool? flag,
                                    IList<QuoteJourneyValidationRequirement> validationRequirements,
                                    string warning)
        : base(id, QuoteJourneyDemandType.Boolean, status, isLocked, validationRequirements, warning)
        {
            Flag = flag;
        }
        /// <summary>
        /// Null means the demand has no answer yet. ResetValue returns it to that state.
        /// </summary>
        public bool? Flag { get; set; }
        /// <summary>
        /// Returns Flag boxed as an object: null when unanswered, otherwise a boxed true or false.
        /// </summary>
        public override object Value
        {
            get => Flag;
        }

        public override void ResetValue() => Flag = null;
    }
}
