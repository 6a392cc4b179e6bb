/*
 * Declares Mfa alerts. Setup takes an ISimplePopupPresenter, and the remaining methods cover a
 * request made too soon (with the quiet window remaining), missing connectivity, server errors,
 * and expired tokens that come with a retry command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Popup;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IMfaAlerts
    {
        void Setup(ISimplePopupPresenter popupPresenter);

        void TooSoonSinceLastRequestAlert(int quietWindowRemaining, string message);

        void NeedInternetConnectivityAlert();

        void ServerErrorAlert(string title, string message);

        void ExpiredTokenErrorAlert(IAsyncCommand tryAgainCommand);
    }
}
