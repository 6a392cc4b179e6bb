/*
 * Carries the QuoteJourneyResult of a finished quote journey, which the constructor sets and which
 * stays read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes;

namespace Bellalin.Mobile.Models.Events.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyCompletedEvent
    {
        public QuoteJourneyResult JourneyResult { get; }

        public QuoteJourneyCompletedEvent(QuoteJourneyResult journeyResult)
        {
            JourneyResult = journeyResult;
        }
    }
}
