/*
 * Defines numeric authentication outcome codes. Some names are aliases that share an earlier
 * member's value, so comparisons and switches treat them as the same case.
 */
namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Unknown is the default value. New members should be added at the end so that existing
    /// numeric values do not change.
    /// </summary>
    public enum AuthenticationStatus
    {
        Unknown,
        Success,
        InvalidCredentials,
        InvalidCredentialsBiometrics,
        InvalidAccessDefinition,
        InvalidDeviceIdOrPin,
        AccountLocked,
        AccountLockedByAgent,
        InvalidAppVersion,
        UserCancelledBiometrics,
        Unverified,
        BadOAuthRequest,
        MisconfiguredOAuthApplication,
        InvalidOAuthScope,
        UnknownOAuthClient,
        LockedOAuthClient,
        InvalidOAuthCredentials,
        UnsupportedOAuthGrantType,
        ChangePassword,
        TemporaryPassword,
        ExpiredTemporaryPassword,
        MfaRequired,
        MfaLoginTokenExpired,
        UnknownError,
        UnknownOAuthUser,
        /// <summary>
        /// The aliases start here. AuthenticationSuccessful and Success both equal 1, so code
        /// cannot tell them apart at runtime.
        /// </summary>
        AuthenticationSuccessful = Success,
        CredentialsInvalid = InvalidCredentials,
        Error = UnknownError,
        AccountLockedOut = AccountLocked,
        UserLockout = LockedOAuthClient,
        /// <summary>
        /// This value is set explicitly because after the alias above, numbering would continue
        /// from 15 and give 16, which is InvalidOAuthCredentials. With the explicit value it is 25.
        /// </summary>
        DeviceLockout = UnknownOAuthUser + 1,
        CredentialsExpired,
        ResourceOwnerGrantError,
        UserAlreadyExistsButNotRegisteredForMobile,
        InvalidOneTimePasscode,
        UserAlreadyExistsForMobile,
        AccountIsAlreadyRegistered,
        PhotoMismatch,
        AuthenticationUnavailable,
        AccountIsExpired,
        UserLoginSuccess = Success,
        NoError = Success,
        MfaError = MfaRequired,
        /// <summary>
        /// This alias equals 29. An unassigned member added after it would take 30, which is
        /// UserAlreadyExistsForMobile, so a new member needs an explicit value.
        /// </summary>
        UserEnteredIncorrectMfaCode = InvalidOneTimePasscode,
    }
}
