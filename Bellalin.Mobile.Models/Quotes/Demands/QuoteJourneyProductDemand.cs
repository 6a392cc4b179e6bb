using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes.Demands.Validation;

namespace Bellalin.Mobile.Models.Quotes.Demands
{
    /// <summary>
    /// Defines the minimum internal prototype of a quote journey demand.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class QuoteJourneyProductDemand
    {
        /// <summary>
        /// Gets the unique <see cref="string"/> which identifies the demand.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Gets the <see cref="QuoteJourneyDemandType"/> associated with the demand.
        /// </summary>
        public QuoteJourneyDemandType DemandType { get; }

        /// <summary>
        /// Gets the initial <see cref="QuoteJourneyProductDemandStatus"/> associated with the demand.
        /// </summary>
        public QuoteJourneyProductDemandStatus Status { get; }

        /// <summary>
        /// Gets the internal <see cref="object"/> instance that is bound to this demand.
        /// </summary>
        public virtual object Value => null;

        /// <summary>
        /// Gets a flag representing whether the demand is locked for modification or not.
        /// </summary>
        public bool IsLocked { get; }

        /// <summary>
        /// Gets the list of <see cref="QuoteJourneyValidationRequirement"/> set on this demand instance.
        /// </summary>
        public IList<QuoteJourneyValidationRequirement> ValidationRequirements { get; }

        /// <summary>
        /// Gets an optional <see cref="string"/> warning message, set when the internal <see cref="Value"/> instance
        /// of this demand does not conform with the provided <see cref="ValidationRequirements"/>.
        /// </summary>
        public string Warning { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuoteJourneyProductDemand"/> class.
        /// </summary>
        /// <param name="id">
        /// The unique <see cref="string"/> which identifies the demand.
        /// </param>
        /// <param name="type">
        /// The <see cref="QuoteJourneyDemandType"/> associated with the demand.
        /// </param>
        /// <param name="status">
        /// The initial <see cref="QuoteJourneyProductDemandStatus"/> associated with the demand.
        /// </param>
        /// <param name="isLocked">
        /// Expresses whether the demand is locked for modification or not.
        /// </param>
        /// <param name="validationRequirements">
        /// The <see cref="QuoteJourneyValidationRequirement"/> instances that define which rules are applying on this demand.
        /// </param>
        /// <param name="warning">
        /// The warning message set when the internal <see cref="Value"/> instance of this demand
        /// does not conform with the provided <paramref name="validationRequirements"/>.
        /// </param>
        public QuoteJourneyProductDemand(
            string id,
            QuoteJourneyDemandType type,
            QuoteJourneyProductDemandStatus status,
            bool isLocked,
            IList<QuoteJourneyValidationRequirement> validationRequirements,
            string warning)
        {
            // Every argument is stored as given with no null or range check, so an empty id, a
            // null requirement list or a null warning all pass through unchanged.
            Id = id;
            // DemandType is fixed here by each subclass constructor (Date, Integer, Text) and
            // cannot change later, so it always matches the subclass that supplied it.
            DemandType = type;
            Status = status;
            IsLocked = isLocked;
            // The list reference is kept, not copied; the property has no setter, but callers
            // holding the same list can still add or remove requirements afterwards.
            ValidationRequirements = validationRequirements;
            // Warning is fixed at construction and is not recomputed when a subclass setter
            // changes the value or ResetValue clears it, so it describes the initial value only.
            Warning = warning;
        }

        /// <summary>
        /// Resets the current value associated with this demand to its default.
        /// </summary>
        public virtual void ResetValue()
        {
        }
    }
}
