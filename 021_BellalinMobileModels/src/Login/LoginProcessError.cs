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
        Unknown,
        InvalidServerResponse,
        ParseError,
        PortcullisDetected, // Potential security vulnerability.
        MfaLoginTokenExpired,
        UnknownUser
    }
}
