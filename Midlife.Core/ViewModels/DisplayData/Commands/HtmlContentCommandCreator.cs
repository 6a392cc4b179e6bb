/*
 * Supplies the commands for HTML content views. One command takes a URL as its run-time parameter
 * and opens it inside the app. The other shows an alert saying that email cannot be sent, with a
 * single OK button. Neither command awaits anything, so both return a completed task.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.StringResources;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class HtmlContentCommandCreator : IHtmlContentCommandCreator
    {
        private readonly IWebNavigator _webNavigator;
        private readonly ISimplePopupPresenter _popupPresenter;

        public HtmlContentCommandCreator(IWebNavigator webNavigator, ISimplePopupPresenter popupPresenter)
        {
            _webNavigator = webNavigator;
            _popupPresenter = popupPresenter;
        }

        public IAsyncCommand<string> CreateOpenUrlCommand()
        {
            // The URL is not fixed when the command is created; each execution passes it in as the
            // command parameter.
            return new NonMvvmCrossAsyncCommand<string>(
                url =>
                {
                    _webNavigator.OpenUrlInternally(url);

                    return Task.CompletedTask;
                });
        }

        public IAsyncCommand CreateEmailUnavailableCommand()
        {
            return new NonMvvmCrossAsyncCommand(
                () =>
                {
                    // The neutral action pairs the OK label with a null command, so no command is
                    // attached to that button.
                    _popupPresenter.ShowAlert(
                        new AlertViewModel
                        {
                            Message = ErrorStrings.CannotSendEmailError,
                            NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
                        });

                    return Task.CompletedTask;
                });
        }
    }
}
