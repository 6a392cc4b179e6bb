/*
 * Builds and shows the MFA alert popups through a presenter that is handed in after construction.
 * Setup stores the presenter, and every alert method shows its popup through it, so Setup must run
 * before any alert is raised. The "too soon" alert turns a remaining quiet window in seconds into
 * a single number and a singular or plural unit word. The connectivity and server alerts offer
 * only an OK button with no command. The expired-token alert binds its one button to the caller's
 * retry command.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Authentication;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public class MfaAlerts : IMfaAlerts
    {
        /// <summary>
        /// Fallback count used when the quiet window has no whole minutes or seconds left.
        /// </summary>
        const int TooSoonSinceLastRequestDefaultSeconds = 1;
        /// <summary>
        /// Not readonly because Setup assigns it after construction, and each operation that uses
        /// these alerts passes in its own presenter.
        /// </summary>
        ISimplePopupPresenter _popupPresenter;
        readonly IMfaResources _mfaResources;

        public MfaAlerts(IMfaResources mfaResources)
        {
            _mfaResources = mfaResources;
        }

        public void Setup(ISimplePopupPresenter popupPresenter) => _popupPresenter = popupPresenter;

        /// <summary>
        /// The message is a format string that receives the count as {0} and the unit word as {1}.
        /// </summary>
        public void TooSoonSinceLastRequestAlert(int quietWindowRemaining, string message)
        {
            var timeSpan = TimeSpan.FromSeconds(quietWindowRemaining);

            string alertMessage;
            // TimeSpan.Minutes is only the minutes component (0 to 59), and the seconds part is
            // dropped when minutes are shown. For example, 150 seconds gives Minutes 2 and the
            // plural word, so the result is "2 minutes".
            if (timeSpan.Minutes >= 1)
            {
                var minutes = timeSpan.Minutes == 1 ? _mfaResources.Minute : _mfaResources.Minutes;

                alertMessage = string.Format(message, timeSpan.Minutes, minutes);
            }
            else if (timeSpan.Seconds >= 1)
            {
                var seconds = timeSpan.Seconds == 1 ? _mfaResources.Second : _mfaResources.Seconds;

                alertMessage = string.Format(message, timeSpan.Seconds, seconds);
            }
            else
            {
                //this shouldn't happen, but default to 'x' seconds
                alertMessage = string.Format(message, TooSoonSinceLastRequestDefaultSeconds, _mfaResources.Second);
            }

            var alertViewModel = new AlertViewModel
            {
                Title = _mfaResources.RanIntoProblemTitle,
                Message = alertMessage,
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _popupPresenter.ShowAlert(alertViewModel);
        }

        public void NeedInternetConnectivityAlert()
        {
            var alertViewModel = new AlertViewModel
            {
                Message = CommonStrings.NeedInternetConnectivityMessage,
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _popupPresenter.ShowAlert(alertViewModel);
        }

        public void ServerErrorAlert(string title, string message)
        {
            var alertViewModel = new AlertViewModel
            {
                Title = title,
                Message = message,
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _popupPresenter.ShowAlert(alertViewModel);
        }

        public void ExpiredTokenErrorAlert(IAsyncCommand tryAgainCommand)
        {
            var alertViewModel = new AlertViewModel
            {
                Title = _mfaResources.TokenExpiredAlertTile,
                Message = _mfaResources.TokenExpiredMessage,
                NeutralAction = new Tuple<string, IAsyncCommand>(_mfaResources.TokenExpiredTryAgain, tryAgainCommand)
            };

            _popupPresenter.ShowAlert(alertViewModel);
        }
    }
}
