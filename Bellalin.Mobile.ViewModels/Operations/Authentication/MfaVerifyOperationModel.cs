/*
 * Abstract context that a screen fills in before passing it to the verification operation's Setup:
 * the popup presenter, the callbacks and commands it invokes, the phone number used in the
 * activation journey, and the starting quiet window in seconds.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public abstract class MfaVerifyOperationModel : ElementViewModelOperationModel
    {
        public ISimplePopupPresenter SimplePopupPresenter { get; set; }
        public Func<bool, Task> SubmitCallbackAction { get; set; }
        public Func<Task> RequestNewCodeCallbackAction { get; set; }
        public IAsyncCommand SubmitSuccessCommand { get; set; }
        public IAsyncCommand SubmitErrorCommand { get; set; }
        public IAsyncCommand LoginTokenExpiredCommand { get; set; }
        public IAsyncCommand<string> NeedHelpCommand { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Copied once by Setup; changes made later are not seen by the operation.
        /// </summary>
        public int QuietWindowRemaining { get; set; }
    }
}
