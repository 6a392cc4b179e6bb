/*
 * Lists why a login attempt failed, with NoError meaning none; members from AccountUnverified on
 * are aliases, so the 40 names before them are the only distinct values.
 */
namespace Bellalin.Mobile.Models.Login
{
    /// <summary>
    /// NoError is first, so a default value reads as success. Unknown is a separate member declared
    /// later, so it is not the default.
    /// </summary>
    public enum LoginProcessError
    {
        NoError,
        AccountLocked,
        AccountLockedByAgent,
        UnknownConnectionFailure,
        NoNetworkConnectionFailure,
        InvalidCredentials,
        InvalidCredentialsBiometric,
        TemporaryPassword,
        ExpiredTemporaryPassword,
        ChangePassword,
        Timeout,
        InactiveAccount,
        UserCancelledBiometrics,
        BiometricsLockedOut,
        UnverifiedUser,
        GeneralFailure,
        /// <summary>
        /// Unknown is 16 and UnknownError aliases it, while UnknownFailure, UnknownUser and
        /// UnknownOAuthUser are separate values.
        /// </summary>
        Unknown,
        InvalidServerResponse,
        ParseError,
        PortcullisDetected, // Potential security vulnerability.
        MfaLoginTokenExpired,
        UnknownUser,
        AccountDisabled,
        InvalidTempPassword,
        UnknownFailure,
        UnknownOAuthUser,
        AccountAlreadyRegistered,
        AccountIsExpired,
        AuthenticationUnavailable,
        /// <summary>
        /// The underscore-named biometric members are distinct from InvalidCredentialsBiometric and
        /// BiometricsLockedOut, which have their own aliases.
        /// </summary>
        BiometricId_Invalid,
        BiometricId_Invalid_Mapping,
        BiometricId_Locked_Out,
        Connectivity,
        DeviceUrlExpired,
        Generic,
        IllegalData,
        InvalidCode,
        NotAuthorised,
        PhotoMismatch,
        UsernameNotYetRegistered,
        AccountUnverified = UnverifiedUser,
        BiometricsLocked = BiometricsLockedOut,
        ConnectionFailure = UnknownConnectionFailure,
        DeviceOffline = NoNetworkConnectionFailure,
        InvalidBiometricCredentials = InvalidCredentialsBiometric,
        PortcullisFailure = PortcullisDetected,
        TempPasswordExpired = ExpiredTemporaryPassword,
        UnexpectedResponse = InvalidServerResponse,
        UserCancelledBiometricLogin = UserCancelledBiometrics,
        AccountLockedOut = AccountLocked,
        NoInternetConnection = NoNetworkConnectionFailure,
        None = NoError,
        /// <summary>
        /// TimeOut here aliases Timeout (10), while in ErrorStatus TimeOut is 4, so casting between
        /// the two enums by number does not keep names aligned.
        /// </summary>
        TimeOut = Timeout,
        UnknownError = Unknown
    }
}
