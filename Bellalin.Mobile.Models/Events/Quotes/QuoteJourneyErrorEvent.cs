/*
 * Wraps a QuoteJourneyError, which the constructor assigns once and which the event exposes
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Quotes;

namespace Bellalin.Mobile.Models.Events.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyErrorEvent
    {
        public QuoteJourneyError JourneyError { get; }

        public QuoteJourneyErrorEvent(QuoteJourneyError journeyError)
        {
            JourneyError = journeyError;
        }
    }
}
