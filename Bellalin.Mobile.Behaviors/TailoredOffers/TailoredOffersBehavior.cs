/*
 * Reads and clears the TailoredNewBusinessOffers record that the background sync stores in the
 * repository. A lookup scans that record's tailored recommendations for a matching creative id.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Models.Recommendations;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.TailoredOffers
{
    public class TailoredOffersBehavior : ITailoredOffersBehavior
    {
        private readonly IBasicRepository<TailoredNewBusinessOffers> _tailoredNewBusinessOffersRepository;

        public TailoredOffersBehavior(IBasicRepository<TailoredNewBusinessOffers> tailoredNewBusinessOffersRepository)
        {
            _tailoredNewBusinessOffersRepository = tailoredNewBusinessOffersRepository;
        }

        public async Task ClearTailoredOffers()
        {
            await _tailoredNewBusinessOffersRepository.Remove<TailoredNewBusinessOffers>();
        }

        public async Task<Recommendation> GetTailoredOfferForIdentifier(string creativeId)
        {
            // A null or empty id is rejected before the repository is read.
            Throw.IfNullOrEmpty(creativeId, nameof(creativeId));
            var tailoredNewBusinessOffer = await _tailoredNewBusinessOffersRepository.Get<TailoredNewBusinessOffers>();
            var recommendations = tailoredNewBusinessOffer?.TailoredRecommendations;
            // Returns null when nothing is stored, the record has no recommendations, or no id
            // matches. With duplicate ids, the first in list order wins, and the == comparison is
            // ordinal and case-sensitive.
            return recommendations?.FirstOrDefault(recommendation => recommendation.CreativeId == creativeId);
        }
    }
}
