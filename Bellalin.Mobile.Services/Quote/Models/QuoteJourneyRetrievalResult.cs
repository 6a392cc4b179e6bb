using Bellalin.Mobile.Models.Quotes;

namespace Bellalin.Mobile.Services.Quote.Models
{
    /// <summary>
    /// The quote journey report mapped from the quote engine's response.
    /// </summary>
    public sealed class QuoteJourneyRetrievalResult
    {
        public QuoteJourneyReport Report { get; }

        public QuoteJourneyRetrievalResult(QuoteJourneyReport report)
        {
            Report = report;
        }
    }
}
