/*
 * Strings for the login flow: error and failure messages, account locked and logged out text,
 * username and password fields, forgotten details, PIN and biometric messages, terms of use, and
 * the help journey.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface ILoginResources
    {
        /// <summary>
        /// Error messages for authentication, general failure and lack of network.
        /// </summary>
        string AuthenticationGenericErrorMessage { get; }
        string GeneralFailureMessage { get; }
        string NoNetworkErrorMessage { get; }
        string AccountLockedTitle { get; }
        /// <summary>
        /// Username and forgotten-details text, including the pre-header for entering a new
        /// username.
        /// </summary>
        string ChangeUsernameTitle { get; }
        string EmailAddressOrUsername { get; }
        string EmailAddressOrUsernamePlaceholder { get; }
        string EnterYourNewUsernamePreHeader { get; }
        string ForgottenDetailsMessage { get; }
        string ForgottenYourDetailsTitle { get; }
        string ForgotPassword { get; }
        string Username { get; }
        string UsernameInformation { get; }
        string LoggedOutMessage { get; }
        string LoggedOutTitle { get; }
        string LoggingInMessage { get; }
        string LoggingInProgressMessage { get; }
        string LoggingInWithUsername { get; }
        string Login { get; }
        /// <summary>
        /// Login failure messages: locked account, errors, invalid credentials with and without
        /// biometrics, and no internet.
        /// </summary>
        string LoginAccountLockedMessage { get; }
        string LoginErrorMessage { get; }
        string LoginGenericErrorMessage { get; }
        string LoginInvalidCredentialsBiometricMessage { get; }
        string LoginInvalidCredentialsMessage { get; }
        string LoginNoInternetMessage { get; }
        string LoginPinMessage { get; }
        string LoginTermsOfUse { get; }
        string LoginTitle { get; }
        string ResetPin { get; }
        string Skip { get; }
        string Password { get; }
        string EnterPassword { get; }
        string StartHelpJourney { get; }
        string TermsOfUse { get; }
    }
}
