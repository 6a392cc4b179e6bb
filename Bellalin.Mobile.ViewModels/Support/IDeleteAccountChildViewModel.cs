/*
 * Declares a delete-account request child view model: telephone, preferred time segment and
 * preferred time detail inputs, a submit action, an exit command and a success flag. Taps are
 * raised through UserEvent, not OnUserEvent as in the sibling interfaces, with
 * DeleteAccountEventType naming exit or submit.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Support
{
    public enum DeleteAccountEventType
    {
        ExitTapped,
        SubmitTapped
    }

    public interface IDeleteAccountChildViewModel
    {
        event EventHandler<DeleteAccountEventType> UserEvent;

        ElementTelephoneInputViewModel TelephoneInputViewModel { get; }
        ElementSegmentedControlViewModel PreferredTimeIndicatorViewModel { get; }
        ElementFreeTextInputViewModel PreferredTimeDetailInputViewModel { get; }
        ElementActionViewModel SubmitActionViewModel { get; }
        IAsyncCommand ExitCommand { get; }
        bool IsSubmitSuccess { get; }

        void SetUp();
    }
}
