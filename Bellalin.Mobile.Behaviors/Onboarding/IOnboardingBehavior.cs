/*
 * Exposes biometric hardware presence and reads or records onboarding completion asynchronously.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Onboarding
{
    public interface IOnboardingBehavior
    {
        bool IsBiometricHardwarePresent { get; }

        Task<bool> HasUserCompletedOnboarding();

        Task CompletedOnboarding();
    }
}
