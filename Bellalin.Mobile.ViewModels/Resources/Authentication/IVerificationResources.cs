/*
 * Supplies get-only strings for the verification flow, including progress, error, success and link
 * texts. The interface makes no link between a message and its embedded-link member, such as
 * ResendVerificationMessage and ResendVerificationEmdeddedLink. The caller must combine them.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IVerificationResources
    {
        string AuthenticationGenericErrorMessage { get; }

        string EnterVerificationCodeMessage { get; }

        string IncorrectEmailAddressEmdeddedLink { get; }

        string IncorrectEmailAddressMessage { get; }

        string PleaseWaitMessage { get; }

        string LoggingInProgressMessage { get; }

        string LoginGenericErrorMessage { get; }

        string NoNetworkErrorMessage { get; }

        string ResendVerificationEmdeddedLink { get; }

        string ResendVerificationMessage { get; }

        string SendingEmailMessage { get; }

        string SubmitButton { get; }

        string SuccessThankYouHeader { get; }

        string SuccessThankYouMessage { get; }

        string VerificationAccountLockedErrorMessage { get; }

        string VerificationExpiredErrorMessage { get; }

        string VerificationInvalidErrorMessage { get; }

        /// <summary>
        /// The placeholder count in this format text is fixed only by the implementation, so
        /// callers must pass arguments that match it.
        /// </summary>
        string VerificationCodeSentMessageFormat { get; }

        string VerifyUserTitle { get; }
    }
}
