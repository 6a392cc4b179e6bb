/*
 * Declares a parameterless factory for the view offers command in the offer section.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public interface IOfferSectionHeaderCommandCreator
    {
        IAsyncCommand CreateViewOffersCommand();
    }
}
