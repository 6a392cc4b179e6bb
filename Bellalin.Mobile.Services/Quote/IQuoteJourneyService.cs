using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Models.Quotes.Demands;
using Bellalin.Mobile.Services.Quote.Models;

namespace Bellalin.Mobile.Services.Quote
{
    /// <summary>
    /// Starts or rediscovers a quote journey with the quote engine, whose later reports reach the
    /// listener, and sends it demand values and product commands.
    /// </summary>
    public interface IQuoteJourneyService
    {
        Task<ServiceResult<QuoteJourneyRetrievalResult>> StartQuoteJourney(QuoteJourneyContext context, IQuoteJourneyRemoteUpdateListener listener, CancellationToken cancellationToken);

        Task<ServiceResult<QuoteJourneyRetrievalResult>> RediscoverQuoteJourney(string journeyId, IQuoteJourneyRemoteUpdateListener listener, CancellationToken cancellationToken);

        Task<ServiceResult> UpdateJourney(string productId, QuoteJourneyProductDemand demand);

        Task<ServiceResult> SendJourneyCommand(string productId, QuoteJourneyProductCommandType command);
    }
}
