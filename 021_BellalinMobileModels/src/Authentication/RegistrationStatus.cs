namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Success is first, so a default value reads as Success rather than UnknownError.
    /// </summary>
    public enum RegistrationStatus
    {
        Success,
        UnknownError,
        AccountExists,
        InvalidEmail,
        PasswordPolicyNotMet,
        InvalidCode,
        AccountLocked,
        ValidationFailed,
        NoPolicyFound,
        CodeLocked,
        InvalidDetails,
        InvalidPostcode,
        NoNetworkConnection,
        PortcullisDetected
    }
}
