/*
 * Shows a confirmation alert for a phone number and dials it only when the user picks the positive
 * action. Dial validates the number and then builds two commands that capture the call model. The
 * positive command calls the phone dialer and reports Success or Canceled; the negative command
 * reports Canceled. Both report through the model's optional result command.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Phone;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;

namespace Bellalin.Mobile.ViewModels.Support.ConfirmationDialer
{
    public class ConfirmationDialer : IConfirmationDialer
    {
        private readonly IPhoneDialer _phoneDialer;
        private readonly ISimplePopupPresenter _simplePopupPresenter;

        public ConfirmationDialer(IPhoneDialer phoneDialer, ISimplePopupPresenter simplePopupPresenter)
        {
            _phoneDialer = phoneDialer;
            _simplePopupPresenter = simplePopupPresenter;
        }

        public void Dial(ConfirmationDialerCallModel dialerCallModel)
        {
            // Checked before any popup is shown, so an empty number fails at the call site rather
            // than after the user confirms. A null dialerCallModel would raise a
            // NullReferenceException here.
            Throw.IfNullOrEmpty(dialerCallModel.PhoneNumber, nameof(dialerCallModel.PhoneNumber));

            _simplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Message = dialerCallModel.Message,
                PositiveAction = new Tuple<string, IAsyncCommand>(
                    dialerCallModel.PositiveText,
                        new NonMvvmCrossAsyncCommand(() => CallConfirmedAction(dialerCallModel))),
                NegativeAction = new Tuple<string, IAsyncCommand>(
                    dialerCallModel.NegativeText,
                        new NonMvvmCrossAsyncCommand(() => CallCancelledAction(dialerCallModel)))
            });
        }

        private async Task CallConfirmedAction(ConfirmationDialerCallModel dialerCallModel)
        {
            // A false return from DialNumber is reported as Canceled. Callers therefore cannot
            // tell a dial that did not go through from a user cancel.
            var dialResult = _phoneDialer.DialNumber(dialerCallModel.PhoneNumber) ? ConfirmationDialerResult.Success : ConfirmationDialerResult.Canceled;

            // The result command is optional. Without it, confirming still dials, but nothing is
            // reported back.
            if(dialerCallModel.CallResultCommand != null)
            {
                await dialerCallModel.CallResultCommand.ExecuteAsync(dialResult);
            }
        }

        private async Task CallCancelledAction(ConfirmationDialerCallModel dialerCallModel)
        {
            if(dialerCallModel.CallResultCommand != null)
            {
                await dialerCallModel.CallResultCommand.ExecuteAsync(ConfirmationDialerResult.Canceled);
            }
        }
    }
}
