/*
 * Reports a demand that failed validation: its id, the value it held and the type of validation
 * requirement it did not meet. The constructor sets all three together, and they cannot change
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes;

namespace Bellalin.Mobile.Models.Events.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyDemandFailedValidationEvent
    {
        public string DemandId { get; }

        public string DemandValue { get; }

        public QuoteJourneyValidationRequirementType ValidationType { get; }

        public QuoteJourneyDemandFailedValidationEvent(string demandId, string demandValue, QuoteJourneyValidationRequirementType validationType)
        {
            DemandId = demandId;
            DemandValue = demandValue;
            ValidationType = validationType;
        }
    }
}
