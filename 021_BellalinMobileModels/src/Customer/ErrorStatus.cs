namespace Bellalin.Mobile.Models.Customer
{
    /// <summary>
    /// NoError is first, so a default value reads as success.
    /// </summary>
    public enum ErrorStatus
    {
        NoError,
        UnknownConnectionFailure,
        NoNetworkConnectionFailure,
        InvalidServerResponse,
        TimeOut,
        GeneralFailure,
        DeceasedCustomer,
        GuestUser,
        ParseError,
        PortcullisDetected
    }
}
