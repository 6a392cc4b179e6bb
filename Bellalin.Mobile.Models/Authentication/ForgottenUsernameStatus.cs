/*
 * Outcomes of a forgotten-username lookup, defaulting to UnknownError.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    public enum ForgottenUsernameStatus
    {
        UnknownError,
        Success,
        NotRegistered,
        NotFound,
        NoNetworkConnection,
        PortcullisDetected,
        /// <summary>
        /// Aliases reuse earlier values, so NoInternetConnection == NoNetworkConnection is true.
        /// </summary>
        NoInternetConnection = NoNetworkConnection,
        PortcullisDetectedError = PortcullisDetected,
        UnexpectedError = UnknownError
    }
}
