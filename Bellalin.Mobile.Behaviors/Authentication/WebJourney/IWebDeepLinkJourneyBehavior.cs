/*
 * Declares authenticated web journeys from a relative path or a Uri, returning
 * WebDeepLinkJourneyResult, and unauthenticated journeys from a redirect URL, returning a Uri.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    public enum WebDeepLinkJourneyStatus
    {
        UnknownError,
        InvalidServerResponse,
        TimeOut,
        ParseError,
        Success,
        /// <summary>
        /// Completed aliases Success, both 4, so they compare equal and a switch cannot list both
        /// as cases.
        /// </summary>
        Completed = Success
    }

    public interface IWebDeepLinkJourneyBehavior
    {
        Task<WebDeepLinkJourneyResult> GetAuthenticatedWebJourney(string relativePath);

        Task<WebDeepLinkJourneyResult> GetAuthenticatedWebJourneyWithUri(Uri uri);

        Task<Uri> GetUnauthenticatedWebJourneyAsync(string redirectUrl);
    }
}
