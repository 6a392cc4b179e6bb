/*
 * Declares builders that turn recommendations into recommended offers: a list for a given offer
 * category, a tailored list that takes no category, or a single offer.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public interface IRecommendedOffersCreator
    {
        IList<RecommendedOffer> CreateRecommendedOffers(IList<Recommendation> recommendations, OfferCategory offerCategory);
        IList<RecommendedOffer> CreateTailoredRecommendedOffers(IList<Recommendation> recommendations);
        RecommendedOffer CreateRecommendedOffer(Recommendation recommendation);
    }
}
