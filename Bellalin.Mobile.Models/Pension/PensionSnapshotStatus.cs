/*
 * Pension snapshot statuses with UnknownError at zero, mixing success, availability and error
 * states, followed by six trailing aliases.
 */
namespace Bellalin.Mobile.Models.Pension
{
    public enum PensionSnapshotStatus
    {
        UnknownError,
        Success,
        OutsideValidityPeriod,
        NotEligible,
        NotAvailable,
        NoNetworkConnectionError,
        UnknownConnectionError,
        InvalidServerResponseServiceError,
        ParseServiceError,
        TimeOutServiceError,
        PortcullisDetectedServiceError,
        CashingInPeriod,
        SuccessPensionNotFound,
        UnknownFailure,
        Complete,
        DataUnavailable,
        Error,
        InProgress,
        NotFound,
        Pending,
        /// <summary>
        /// Each alias equals an earlier member, e.g. Timeout == TimeOutServiceError, so a switch
        /// over both names will not compile; UnknownFailure and UnknownError stay distinct values.
        /// </summary>
        Offline = NoNetworkConnectionError,
        ParsingError = ParseServiceError,
        PortcullisDetection = PortcullisDetectedServiceError,
        Timeout = TimeOutServiceError,
        UnexpectedResponse = InvalidServerResponseServiceError,
        Unknown = UnknownError
    }
}
