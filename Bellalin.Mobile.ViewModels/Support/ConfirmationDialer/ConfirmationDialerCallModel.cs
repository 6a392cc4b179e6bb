/*
 * Describes one confirmed call: the number to dial, the alert's message and button labels with
 * their default texts, and an optional command that receives the dial outcome.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Support.ConfirmationDialer
{
    public class ConfirmationDialerCallModel
    {
        /// <summary>
        /// Has no default and must be non-empty before the model reaches ConfirmationDialer.Dial,
        /// which throws otherwise.
        /// </summary>
        public string PhoneNumber { get; set; }
        public string Message { get; set; } = ConfirmationDialerStrings.CallConfirmationText;
        public string PositiveText { get; set; } = ConfirmationDialerStrings.Call;
        public string NegativeText { get; set; } = ConfirmationDialerStrings.Cancel;
        public IAsyncCommand<ConfirmationDialerResult> CallResultCommand { get; set; }
    }
}
