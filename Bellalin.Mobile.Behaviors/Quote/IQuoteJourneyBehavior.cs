/*
 * Drives a quote journey asynchronously: start from a context, rediscover by id, update a demand
 * by id and value, complete it, and begin, abandon or persist speculation.
 */
using Bellalin.Mobile.Models.Quotes;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Quote
{
    public interface IQuoteJourneyBehavior
    {
        Task StartJourney(QuoteJourneyContext context);
        Task RediscoverJourney(string journeyId);
        Task UpdateJourney(string demandId, string demandValue);
        Task CompleteJourney();
        Task BeginJourneySpeculation();
        Task AbandonJourneySpeculation();
        Task PersistJourneySpeculation();
    }
}
