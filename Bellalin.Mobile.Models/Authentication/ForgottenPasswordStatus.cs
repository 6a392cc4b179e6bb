/*
 * Lists forgotten-password outcomes; members from ForgottenPasswordServiceAccepted on are aliases
 * sharing earlier members' values.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Unknown is the default value; it is distinct from InvalidServerResponse.
    /// </summary>
    public enum ForgottenPasswordStatus
    {
        Unknown,
        Success,
        InvalidValidationData,
        AccountLocked,
        TooManyActivationCodeRequests,
        InvalidServerResponse,
        NoNetworkConnection,
        PortcullisDetected,
        ForgottenPasswordServiceRejected,
        ServiceDenial,
        /// <summary>
        /// Each alias equals its target numerically, so a switch cannot carry separate case labels
        /// for an alias and its target.
        /// </summary>
        ForgottenPasswordServiceAccepted = Success,
        ForgottenPasswordServiceLockedOut = AccountLocked,
        NoInternetConnection = NoNetworkConnection,
        PortcullisDetectedError = PortcullisDetected,
        UnexpectedError = Unknown
    }
}
