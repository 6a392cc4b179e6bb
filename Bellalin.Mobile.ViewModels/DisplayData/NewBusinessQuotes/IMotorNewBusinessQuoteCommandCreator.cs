/*
 * Declares a factory for the command that continues the purchase journey from a motor new business
 * quote.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
    public interface IMotorNewBusinessQuoteCommandCreator
    {
        IAsyncCommand GetPurchaseOnwardJourneyCommand(MotorNewBusinessQuote motorNewBusinessQuote);
    }
}
