/*
 * Lists error states in the customer models; from ErrorDeceasedCustomer on, each member is an
 * alias of an earlier one, so the distinct values run 0 to 17.
 */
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
        PortcullisDetected,
        ConnectionError,
        ConnectivityError,
        GenericError,
        InvalidArgumentResponse,
        RuntimeError,
        /// <summary>
        /// Unknown and UnknownError are separate values (15 and 16), unlike the pairs below that
        /// share one value.
        /// </summary>
        Unknown,
        UnknownError,
        UserMessageError,
        ErrorDeceasedCustomer = DeceasedCustomer,
        ErrorGeneralFailure = GeneralFailure,
        ErrorGuestUser = GuestUser,
        ErrorInvalidServerResponse = InvalidServerResponse,
        ErrorParser = ParseError,
        ErrorTimeout = TimeOut,
        NoNetwork = NoNetworkConnectionFailure,
        UnknownConnectionError = UnknownConnectionFailure,
        GeneralError = GeneralFailure,
        GuestUsersNotSupported = GuestUser,
        NoInternetConnection = NoNetworkConnectionFailure,
        None = NoError,
        PortcullisDetectedServiceError = PortcullisDetected,
        /// <summary>
        /// Timeout, TimeoutError and ErrorTimeout all equal TimeOut (4), so parsing any of these
        /// names yields the same value.
        /// </summary>
        Timeout = TimeOut,
        TimeoutError = TimeOut
    }
}
