/*
 * Context passed to the deactivation prompt screen: the presenter it uses for progress and alerts,
 * and the command run after a factor is generated.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Popup;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public class MfaDeactivationOperationModel
    {
        public ISimplePopupPresenter SimplePopupPresenter { get; set; }

        /// <summary>
        /// Receives the factor contact detail and the quiet window seconds, formatted as text.
        /// </summary>
        public IAsyncCommand<(string phoneNumber, string quietWindowRemaining)> DisableMfaCommand { get; set; }
    }
}
