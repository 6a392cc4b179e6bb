/*
 * Immutable pairing of a retrieval state with the offers found. The offers list defaults to null,
 * and NewBusinessOffersBehavior supplies it only for the Retrieved state.
 */
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Models.Recommendations;
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    public class NewBusinessOffersResult
    {
        public NewBusinessOffersRetrievalState Status { get; }

        public IList<Recommendation> Recommendations { get; }

        public NewBusinessOffersResult(NewBusinessOffersRetrievalState status, IList<Recommendation> recommendations = null)
        {
            Status = status;
            Recommendations = recommendations;
        }
    }
}
