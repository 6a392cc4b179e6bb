/*
 * Reads, sets and resets MyDrive onboarding completion, all of it asynchronously.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Onboarding
{
    public interface IMyDriveOnboardingBehavior
    {
        Task<bool> HasUserCompletedOnboarding();
        
        Task SetOnboardingCompleted();
        
        Task ResetOnboarding();
    }
}
