/*
 * Pairs a deep-link journey status with an optional URI, which stays null when the constructor is
 * given only a status.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    public class WebDeepLinkJourneyResult
    {
        public WebDeepLinkJourneyStatus WebDeepLinkJourneyStatus { get; }
        public Uri Uri { get; }

        public WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus webDeepLinkJourneyStatus, Uri uri = null)
        {
            WebDeepLinkJourneyStatus = webDeepLinkJourneyStatus;
            Uri = uri;
        }
    }
}
