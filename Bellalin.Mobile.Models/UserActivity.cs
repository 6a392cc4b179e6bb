/*
 * Holds mutable per-user app activity state: counters, onboarding flags and prompt history.
 */
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Models
{
    public class UserActivity
    {
        public bool OnboardingCompleted { get; set; }
        public int LoginCount { get; set; }
        public bool GeneralDataProtectionRegulationShown { get; set; }
        public bool NotificationsPermissionShown { get; set; }
        public string LastReviewPromptAppVersion { get; set; }
        public int AppReviewPromptCount { get; set; }
        public bool AppReviewPromptAccepted { get; set; }
        public int ConsecutiveAccountSyncCount { get; set; }
        public int ConsecutiveCrashFreeSessionCount { get; set; }
        public int ConsecutivePendingUpdateLaunchesCount { get; set; }
        public string AppActivity { get; set; }
        public bool UpdateAvailable { get; set; }
        /// <summary>
        /// Nullable, so null is distinct from every DpaCheckResult value and means no result is
        /// stored.
        /// </summary>
        public DpaCheckResult? DpaCheckResult { get; set; }
        public bool DpaUnlockResultShowLogout { get; set; }
        public bool BackgroundLocationPermissionRequested { get; set; }
        public bool MyDriveOnboardingCompleted { get; set; }

        // MFA Activation
        public string MfaActivationPromptDelayDate { get; set; }
        public int MfaActivationPromptCount { get; set; }
    }
}
