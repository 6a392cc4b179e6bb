/*
 * Supplies the login screen's text through ILoginResources: field labels and placeholders,
 * progress messages, and errors for locked accounts, invalid credentials, missing network and
 * generic failures. Every getter forwards to AuthenticationStringResources on each read. Nothing
 * is cached and the class holds no state.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// NoPoliciesResources also reads from AuthenticationStringResources, so the two wrappers share
    /// one source and differ only in which members they expose.
    /// </summary>
    public class LoginResources : ILoginResources
    {
        public string AuthenticationGenericErrorMessage => AuthenticationStringResources.AuthenticationGenericErrorMessage;

        public string GeneralFailureMessage => AuthenticationStringResources.GeneralFailureMessage;

        /// <summary>
        /// NoNetworkErrorMessage and LoginNoInternetMessage are separate members of the resource
        /// class. Callers get whichever one they ask for; this class does not map one onto the
        /// other.
        /// </summary>
        public string NoNetworkErrorMessage => AuthenticationStringResources.NoNetworkErrorMessage;

        public string AccountLockedTitle => AuthenticationStringResources.AccountLockedTitle;

        public string ChangeUsernameTitle => AuthenticationStringResources.ChangeUsernameTitle;

        public string EmailAddressOrUsername => AuthenticationStringResources.EmailAddressOrUsername;

        public string EmailAddressOrUsernamePlaceholder => AuthenticationStringResources.EmailAddressOrUsernamePlaceholder;

        public string EnterYourNewUsernamePreHeader => AuthenticationStringResources.EnterYourNewUsernamePreHeader;

        public string ForgottenDetailsMessage => AuthenticationStringResources.ForgottenDetailsMessage;

        public string ForgottenYourDetailsTitle => AuthenticationStringResources.ForgottenYourDetailsTitle;

        public string ForgotPassword => AuthenticationStringResources.ForgotPassword;

        public string Username => AuthenticationStringResources.Username;

        public string UsernameInformation => AuthenticationStringResources.UsernameInformation;

        public string LoggedOutMessage => AuthenticationStringResources.LoggedOutMessage;

        public string LoggedOutTitle => AuthenticationStringResources.LoggedOutTitle;

        public string LoggingInMessage => AuthenticationStringResources.LoggingInMessage;

        public string LoggingInProgressMessage => AuthenticationStringResources.LoggingInProgressMessage;

        public string LoggingInWithUsername => AuthenticationStringResources.LoggingInWithUsername;

        public string Login => AuthenticationStringResources.Login;

        public string LoginAccountLockedMessage => AuthenticationStringResources.LoginAccountLockedMessage;

        public string LoginErrorMessage => AuthenticationStringResources.LoginErrorMessage;

        public string LoginGenericErrorMessage => AuthenticationStringResources.LoginGenericErrorMessage;

        /// <summary>
        /// The biometric and plain invalid-credentials messages are also kept separate. Choosing
        /// between them is left to the caller.
        /// </summary>
        public string LoginInvalidCredentialsBiometricMessage => AuthenticationStringResources.LoginInvalidCredentialsBiometricMessage;

        public string LoginInvalidCredentialsMessage => AuthenticationStringResources.LoginInvalidCredentialsMessage;

        public string LoginNoInternetMessage => AuthenticationStringResources.LoginNoInternetMessage;

        public string LoginPinMessage => AuthenticationStringResources.LoginPinMessage;

        public string LoginTermsOfUse => AuthenticationStringResources.LoginTermsOfUse;

        public string LoginTitle => AuthenticationStringResources.LoginTitle;

        public string ResetPin => AuthenticationStringResources.ResetPin;

        public string Skip => AuthenticationStringResources.Skip;

        public string Password => AuthenticationStringResources.Password;

        public string EnterPassword => AuthenticationStringResources.EnterPassword;

        /// <summary>
        /// StartHelpJourney here reads AuthenticationStringResources, while
        /// FastTrackRegistrationResources.StartHelpJourney reads
        /// FastTrackRegistrationStringsResources. The two screens can therefore show different text
        /// under the same property name.
        /// </summary>
        public string StartHelpJourney => AuthenticationStringResources.StartHelpJourney;

        /// <summary>
        /// TermsOfUse and LoginTermsOfUse are distinct members, and each is returned as stored.
        /// </summary>
        public string TermsOfUse => AuthenticationStringResources.TermsOfUse;
    }
}
