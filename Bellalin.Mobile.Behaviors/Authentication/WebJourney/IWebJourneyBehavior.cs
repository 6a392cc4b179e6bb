/*
 * Declares the statuses that a web journey URL and a customer response can map to, together with
 * the contract that produces them from a URL string or a JSON response string.
 */
namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    /// <summary>
    /// Values are numbered from zero in declaration order, so Ok is 0 and reordering them changes
    /// any integer value that is stored or compared.
    /// </summary>
    public enum JourneyStatus
    {
        Ok,
        ExitNavigation,
        InvalidUrl,
        InternalServerError,
        PageNotFound,
        NotAuthenticated,
        PermissionDenied,
        ServiceFailure
    }

    public enum CustomerResponseStatus
    {
        Error,
        EmailSent,
        UserDataMissing,
        UserDataPresent,
        Ok
    }

    /// <summary>
    /// Sorts web journey URLs into statuses and parses customer responses from JSON.
    /// </summary>
    public interface IWebJourneyBehavior
    {
        bool HasNetworkConnectivity { get; }

        JourneyStatus GetJourneyStatus(string url);

        CustomerJourneyResult GetCustomerJourneyResult(string responseJson);
    }
}
