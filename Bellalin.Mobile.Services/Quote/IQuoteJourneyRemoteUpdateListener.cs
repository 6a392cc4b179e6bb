using System.Threading.Tasks;
using Bellalin.Mobile.Models.Quotes;

namespace Bellalin.Mobile.Services.Quote
{
    /// <summary>
    /// Receives each journey report that the quote engine pushes.
    /// </summary>
    public interface IQuoteJourneyRemoteUpdateListener
    {
        Task OnQuoteJourneyUpdated(QuoteJourneyReport journeyReport);
    }
}
