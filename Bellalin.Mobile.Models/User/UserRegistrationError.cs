/*
 * Values follow declaration order from zero, so None is 0 and an unset error reads as no error;
 * Unknown is 1.
 */
namespace Bellalin.Mobile.Models.User
{
    /// <summary>
    /// Why user registration failed; None when it did not.
    /// </summary>
    public enum UserRegistrationError
    {
        None,
        Unknown,
        InvalidCode,
        FastTrackCodeIsExpired,
        InvalidEmail,
        EmailAddressMismatch,
        AccountExists,
        UsernameAlreadyExist,
        AccountLocked,
        PasswordPolicyNotMet,
        PolicyDoesntExist,
        PolicyHasAlreadyBeenRegisteredForUser,
        PolicyHasAlreadyBeenRegisteredToSomeoneElse,
        ValidationFailed,
        PortcullisDetectedServiceError,
        ApiServiceError,
        InvalidResponse,
        InvalidServerResponse,
        ParserError,
        SchemaMismatch,
        NoInternetConnection,
        /// <summary>
        /// NoInternetConnection and NoNetwork, like ServerTimeOut and Timeout, are distinct values
        /// and never compare equal.
        /// </summary>
        NoNetwork,
        ServerTimeOut,
        Timeout,
        UnknownEventBusError
    }
}
