/*
 * Valid is the first member, so it is 0 and an unset status reads as Valid.
 */
namespace Bellalin.Mobile.Models.User
{
    /// <summary>
    /// Outcome of checking a registration (fast-track) code.
    /// </summary>
    public enum UserRegistrationCodeValidationStatus
    {
        Valid,
        InvalidCode,
        CodeExpiredError,
        CodeUsedError,
        CodeLockedError,
        AnonymousLockDetected,
        PortcullisDetectedServiceError,
        ApiServiceError,
        InvalidResponse,
        /// <summary>
        /// Members take values by position; InvalidResponse and InvalidServerResponse, like
        /// NoInternetConnection and NoNetwork, are distinct values.
        /// </summary>
        InvalidServerResponse,
        ResponseResultCouldNotBeParsed,
        ParseError,
        SchemaMismatch,
        ConnectionFailure,
        NoInternetConnection,
        NoNetwork,
        ServerTimeOut,
        TimedOut,
        UnknownError
    }
}
