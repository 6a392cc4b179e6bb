/*
 * Declares new business offer builders: a list built from recommendations for a category and a
 * page tag, or a single offer whose pageTag defaults to null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness
{
    public interface INewBusinessOfferCreator
    {
        IList<RecommendedOffer> CreateNewBusinessOffer(IList<Recommendation> recommendedOffers, OfferCategory offerCategory, string pageTag);
        RecommendedOffer CreateNewBusinessOffer(Recommendation recommendation, string pageTag = null);
    }
}
