/*
 * Reports a start-up requirement asynchronously as a StartUpRequirementResult.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.StartUp
{
    public enum StartUpRequirement
    {
        /// <summary>
        /// None is the zero value, so default(StartUpRequirement) is None.
        /// </summary>
        None,
        RequestBiometrics,
        RequestNotificationPermission,
        RequestReview,
        InformDataProtection,
        InformDeepLinkUrl,
        InformUpdateApp,
        InformDpaUnlockedSuccessWithLogout,
        InformDpaUnlockedSuccess,
        InformDpaUnlockedFailed,
        DisplayMfaActivationPrompt,
        MyDriveIntroduction,
    };

    public interface IStartUpBehavior
    {
        Task<StartUpRequirementResult> GetStartUpRequirement();
    }
}
