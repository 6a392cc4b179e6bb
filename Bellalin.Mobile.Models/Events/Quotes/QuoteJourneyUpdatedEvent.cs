/*
 * Carries the quote journey's product demands together with its status. The demand list is stored
 * by reference as given, so later changes to that list show through the event.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;

namespace Bellalin.Mobile.Models.Events.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyUpdatedEvent
    {
        public IList<QuoteJourneyProductDemand> Demands { get; }

        public QuoteJourneyStatus Status { get; }

        public QuoteJourneyUpdatedEvent(IList<QuoteJourneyProductDemand> demands, QuoteJourneyStatus status)
        {
            Demands = demands;
            Status = status;
        }
    }
}
