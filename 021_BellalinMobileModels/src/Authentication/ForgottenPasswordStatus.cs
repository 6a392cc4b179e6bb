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
        PortcullisDetected
    }
}
