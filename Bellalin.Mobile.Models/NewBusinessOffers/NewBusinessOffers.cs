/*
 * Holds offers together with their retrieval state; Offers starts as an empty list, so it stays
 * non-null until a caller assigns null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Models.NewBusinessOffers
{
    public sealed class NewBusinessOffers
    {
        public NewBusinessOffersRetrievalState RetrievalState { get; set; }

        public IList<Recommendation> Offers { get; set; }

        public NewBusinessOffers()
        {
            Offers = new List<Recommendation>();
        }
    }
}
