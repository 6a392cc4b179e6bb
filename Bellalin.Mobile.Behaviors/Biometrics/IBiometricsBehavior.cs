/*
 * Exposes biometric state as four synchronous flags and offers an asynchronous readiness check,
 * enabling with a PIN, and disabling.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Biometrics
{
    public interface IBiometricsBehavior
    {
        bool HardwarePresent { get; }

        bool ShouldUseBiometricsForAuthentication { get; }

        bool IsBiometricsAuthenticationCurrentlyUnavailable { get; }

        bool IsBiometricsAvailable { get; }

        Task<bool> IsBiometricsConfigurationReady();

        Task EnableBiometrics(string pin);

        /// <summary>
        /// clearUserPreference is false when callers omit it.
        /// </summary>
        Task DisableBiometrics(bool clearUserPreference = false);
    }
}
