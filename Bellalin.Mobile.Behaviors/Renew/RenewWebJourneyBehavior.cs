/*
 * Builds an authenticated renewal web link by filling a path template with policy, campaign and
 * source codes, then passing it to the deep-link journey behavior. Only a successful journey
 * yields a Uri; every other status returns null, which callers must handle.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Authentication.WebJourney;

namespace Bellalin.Mobile.Behaviors.Renew
{
    public class RenewWebJourneyBehavior : IRenewWebJourneyBehavior
    {
        private readonly IWebDeepLinkJourneyBehavior _webDeepLinkJourneyBehavior;

        public RenewWebJourneyBehavior(IWebDeepLinkJourneyBehavior webDeepLinkJourneyBehavior)
        {
            _webDeepLinkJourneyBehavior = webDeepLinkJourneyBehavior;
        }

        public async Task<Uri> GenerateRenewJourneyUri(string path, string securePolicyNumber, string campaignCode, string sourceCode)
        {
            // Placeholders {0}, {1} and {2} take the policy number, campaign code and source code,
            // e.g. "r/{0}?c={1}" with "P1","C2" gives "r/P1?c=C2".
            var redirectUri = string.Format(path, securePolicyNumber, campaignCode, sourceCode);
            var webJourneyUri = await GenerateWebJourneyUri(redirectUri);
            return webJourneyUri;
        }

        private async Task<Uri> GenerateWebJourneyUri(string path)
        {
            var webJourneyUriUriResult = await _webDeepLinkJourneyBehavior.GetAuthenticatedWebJourney(path);
            return webJourneyUriUriResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Success ? webJourneyUriUriResult.Uri : null;
        }
    }
}
