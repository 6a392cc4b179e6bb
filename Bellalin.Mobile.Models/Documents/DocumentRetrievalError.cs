/*
 * Lists reasons a document retrieval can fail; the members after
 * FailedToDetermineNetworkCapability are aliases, so there are eleven distinct values.
 */
namespace Bellalin.Mobile.Models.Documents
{
    /// <summary>
    /// Unknown is the default value, so an unset error reads as Unknown.
    /// </summary>
    public enum DocumentRetrievalError
    {
        Unknown,
        NotAuthenticated,
        NoNetworkConnection,
        UnknownConnection,
        TimeOut,
        Parse,
        InvalidServerResponse,
        GeneralFailure,
        ServerIsUnderMaintenance,
        CommunicationWithApiFailed,
        FailedToDetermineNetworkCapability,
        AuthorizationFailure = NotAuthenticated,
        ConnectionFailure = UnknownConnection,
        NoNetwork = NoNetworkConnection,
        /// <summary>
        /// Timeout and RequestTimedOut both resolve to TimeOut (value 4), and NoNetwork and
        /// NoInternetConnection both resolve to 2.
        /// </summary>
        Timeout = TimeOut,
        NoInternetConnection = NoNetworkConnection,
        ParsingApiResponseFailed = Parse,
        RequestTimedOut = TimeOut
    }
}
