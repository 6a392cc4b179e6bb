using Bellalin.Mobile.Models.Quotes;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Quotes
{
    /// <summary>
    /// Contract holding a quote journey's id and context, both settable, and the command that
    /// starts the journey.
    /// </summary>
    public interface IQuoteJourneyOperation
    {
        string JourneyId { get; set; }

        QuoteJourneyContext JourneyContext { get; set; }

        IAsyncCommand StartQuoteJourneyCommand { get; }
    }
}
