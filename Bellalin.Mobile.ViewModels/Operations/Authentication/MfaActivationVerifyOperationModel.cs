/*
 * Extends the shared verification model with one extra async command slot, ChangeCommand, which
 * the caller assigns and the screen invokes.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public class MfaActivationVerifyOperationModel : MfaVerifyOperationModel
    {
        public IAsyncCommand ChangeCommand { get; set; }
    }
}
