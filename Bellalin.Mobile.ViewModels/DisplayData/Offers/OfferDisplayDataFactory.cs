/*
 * Builds the offers section of a screen from stored tailored recommendations. GetDisplayData reads
 * the TailoredNewBusinessOffers record from its repository. When that record holds
 * recommendations, GetOffersSection turns up to five of them into RecommendedOffer objects through
 * the recommended-offers creator. It then maps each offer to a card with the mapper that the
 * mapper factory supplies, and wraps the cards in one carousel returned as a single-item list.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Application.Support.Extensions;
    using Models.NewBusinessOffers;
    using Repositories;

    public class OfferDisplayDataFactory : IOfferDisplayDataFactory
    {
        /// <summary>
        /// Caps how many recommendations reach the carousel. With 8 stored, only the first 5 in
        /// list order are built and shown.
        /// </summary>
        private const int MaximumTailoredOffers = 5;

        private readonly IBasicRepository<TailoredNewBusinessOffers> _tailoredNewBusinessOffersRepository;
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;
        private readonly IRecommendedOffersCreator _recommendedOffersCreator;

        public OfferDisplayDataFactory(IBasicRepository<TailoredNewBusinessOffers> tailoredNewBusinessOffersRepository,
            IDisplayDataMapperFactory displayDataMapperFactory, IRecommendedOffersCreator recommendedOffersCreator)
        {
            _tailoredNewBusinessOffersRepository = tailoredNewBusinessOffersRepository;
            _displayDataMapperFactory = displayDataMapperFactory;
            _recommendedOffersCreator = recommendedOffersCreator;
        }

        public async Task<IList<BaseDisplayData>> GetDisplayData()
        {
            var tailoredRecommendations = (await _tailoredNewBusinessOffersRepository.Get<TailoredNewBusinessOffers>())?.TailoredRecommendations;

            // A null record, a null list or an empty list gives null rather than an empty section,
            // so the creator is only called with at least one recommendation.
            return tailoredRecommendations.IsNotNullOrEmpty() ? GetOffersSection(tailoredRecommendations) : null;
        }

        private IList<BaseDisplayData> GetOffersSection(IList<Models.Recommendations.Recommendation> tailoredRecommendations)
        {
            var offerDisplayDataMapper = _displayDataMapperFactory.GetOfferDisplayDataMapper();
            var carouselDisplayData = new OfferCarouselDisplayData();

            var tailoredRecommendedOffers = _recommendedOffersCreator.CreateTailoredRecommendedOffers(tailoredRecommendations.Take(MaximumTailoredOffers).ToList());

            foreach (var recommendedOffer in tailoredRecommendedOffers)
            {
                carouselDisplayData.ChildDisplayData.Add(offerDisplayDataMapper.GetDisplayData(recommendedOffer));
            }

            return new List<BaseDisplayData>
            {
                carouselDisplayData
            };
        }
    }
}
