/*
 * Groups tailored and in-the-market recommendations with a marketing preference state; both lists
 * start empty in the constructor, so callers can add to them or enumerate them straight away
 * without null checks.
 */
using System.Collections.Generic;

using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Models.NewBusinessOffers
{
    public sealed class TailoredNewBusinessOffers
    {
        public MarketingPreferenceState MarketingPreferenceState { get; set; }

        public IList<Recommendation> TailoredRecommendations { get; set; }

        public IList<Recommendation> InTheMarketRecommendations { get; set; }

        public TailoredNewBusinessOffers()
        {
            TailoredRecommendations = new List<Recommendation>();

            InTheMarketRecommendations = new List<Recommendation>();
        }
    }
}
