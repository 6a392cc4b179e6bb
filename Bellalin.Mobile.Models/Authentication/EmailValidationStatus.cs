/*
 * Email validation outcomes, with UnknownError as zero and so the default.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    public enum EmailValidationStatus
    {
        UnknownError,
        Valid,
        Invalid,
        Taken,
        NoNetworkConnection,
        PortcullisDetected,
        EmailApiFailure,
        Failed,
        FailedMatch,
        /// <summary>
        /// Aliases share values: AlreadyInUse equals Taken, and Success equals Valid.
        /// </summary>
        AlreadyInUse = Taken,
        NoInternet = NoNetworkConnection,
        Success = Valid,
        Unknown = UnknownError
    }
}
