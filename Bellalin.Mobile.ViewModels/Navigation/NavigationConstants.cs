/*
 * Holds constant string keys. A sender and a receiver that look up the same entry must use the
 * same constant, so changing a value affects both sides. Each value equals the name of its
 * constant without any Key suffix; for example, UsernameKey holds "Username" and IsResetPinJourney
 * holds itself.
 */
namespace Bellalin.Mobile.ViewModels.Navigation
{
    public static class NavigationConstants
    {
        public const string ViewModelKey = "ViewModel";
        public const string ExtendedViewModelKey = "ExtendedViewModel";
        public const string WebJourneyOriginKey = "WebJourneyOrigin";

        public const string UsernameKey = "Username";
        public const string PasswordKey = "Password";
        public const string PinKey = "Pin";
        public const string UserRegistrationCodeKey = "UserRegistrationCode";
        public const string IsResetPinJourney = "IsResetPinJourney";
        public const string ClaimsClipFilename = "ClaimsClipFilename";
        public const string ClaimsEmailBody = "ClaimsEmailBody";
        public const string ClaimsEmailSubject = "ClaimsEmailSubject";
        public const string NavigationTypeKey = "NavigationType";
    }
}
