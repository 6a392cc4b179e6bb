/*
 * Exposes the verification screens' strings through IVerificationResources by forwarding each
 * property to the same-named static member of AuthenticationStringResources, re-read on every
 * access.
 */
using Bellalin.Mobile.ViewModels.Resources;

namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Stateless, so one instance can be shared. Several members, such as LoggingInProgressMessage
    /// and NoNetworkErrorMessage, read the same static members that RegistrationResources uses.
    /// </summary>
    public class VerificationResources : IVerificationResources
    {
        public string AuthenticationGenericErrorMessage => AuthenticationStringResources.AuthenticationGenericErrorMessage;
        public string EnterVerificationCodeMessage => AuthenticationStringResources.EnterVerificationCodeMessage;
        /// <summary>
        /// The property name is kept exactly as the static member spells it, since the forward
        /// resolves by that identifier.
        /// </summary>
        public string IncorrectEmailAddressEmdeddedLink => AuthenticationStringResources.IncorrectEmailAddressEmdeddedLink;
        public string IncorrectEmailAddressMessage => AuthenticationStringResources.IncorrectEmailAddressMessage;
        public string LoggingInProgressMessage => AuthenticationStringResources.LoggingInProgressMessage;
        public string LoginGenericErrorMessage => AuthenticationStringResources.LoginGenericErrorMessage;
        public string NoNetworkErrorMessage => AuthenticationStringResources.NoNetworkErrorMessage;
        public string PleaseWaitMessage => AuthenticationStringResources.PleaseWaitMessage;
        public string ResendVerificationEmdeddedLink => AuthenticationStringResources.ResendVerificationEmdeddedLink;
        public string ResendVerificationMessage => AuthenticationStringResources.ResendVerificationMessage;
        public string SendingEmailMessage => AuthenticationStringResources.SendingEmailMessage;
        public string SubmitButton => AuthenticationStringResources.SubmitButton;
        public string SuccessThankYouHeader => AuthenticationStringResources.SuccessThankYouHeader;
        public string SuccessThankYouMessage => AuthenticationStringResources.SuccessThankYouMessage;
        public string VerificationAccountLockedErrorMessage => AuthenticationStringResources.VerificationAccountLockedErrorMessage;
        public string VerificationExpiredErrorMessage => AuthenticationStringResources.VerificationExpiredErrorMessage;
        public string VerificationInvalidErrorMessage => AuthenticationStringResources.VerificationInvalidErrorMessage;
        /// <summary>
        /// Returned as stored; any placeholder substitution is left to the caller.
        /// </summary>
        public string VerificationCodeSentMessageFormat => AuthenticationStringResources.VerificationCodeSentMessageFormat;
        public string VerifyUserTitle => AuthenticationStringResources.VerifyUserTitle;
    }
}
