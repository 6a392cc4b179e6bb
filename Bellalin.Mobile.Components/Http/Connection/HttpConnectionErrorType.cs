namespace Bellalin.Mobile.Components.Http.Connection
{
    /// <summary>
    /// Why an HTTP request failed to get a response. Timeout and ConnectionTimeOut are other names
    /// callers use for TimeOut.
    /// </summary>
    public enum HttpConnectionErrorType
    {
        Unknown,
        NoNetworkConnection,
        NameResolutionFailure,
        NoRoute,
        IncompleteResponse,
        RequestCanceled,
        SecurityFailure,
        TimeOut,
        ProtocolError,
        ConnectionClosed,
        Timeout = TimeOut,
        ConnectionTimeOut = TimeOut
    }
}
