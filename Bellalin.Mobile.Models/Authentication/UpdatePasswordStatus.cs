/*
 * Statuses for a password update; UnknownError is zero, so an unset status reads as an error
 * rather than Success.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Enumerates the status codes of the update password response.
    /// </summary>
    public enum UpdatePasswordStatus
    {
        UnknownError,
        Success,
        NoUpdateEntitlement,
        NotFound,
        UpdateFailed,
        PasswordNotValid,
        AccessDefinitionNotValid,
        UserLocked,
        Unauthorized,
        NoNetworkConnection,
        Forbidden,
        MethodNotAllowed,
        NotAcceptable,
        /// <summary>
        /// Aliases share values: Locked is UserLocked, and Unauthorised is Unauthorized.
        /// </summary>
        Locked = UserLocked,
        NoInternetConnection = NoNetworkConnection,
        PasswordPolicyNotMet = PasswordNotValid,
        Unauthorised = Unauthorized
    }
}
