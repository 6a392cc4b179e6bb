/*
 * Describes a view model operation for biometric login: flags for availability, current use and
 * hardware, a settable Pin, and asynchronous commands to enable or disable biometric login.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    public interface IBiometricsEnablementOperation : IViewModelOperation
    {
        bool IsBiometricLoginAvailable { get; }
        bool IsBiometricLoginInUse { get; }
        bool BiometricHardwarePresent { get; }

        string Pin { get; set; }

        IAsyncCommand EnableBiometricLoginCommand { get; }
        IAsyncCommand DisableBiometricLoginCommand { get; }
    }
}
