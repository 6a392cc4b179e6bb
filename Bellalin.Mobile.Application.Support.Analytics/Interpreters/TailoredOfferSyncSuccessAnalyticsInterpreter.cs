/*
 * Tags a successful tailored-offer sync with a recommendation title. The title is looked up by
 * creative id in the offers stored in the repository, not taken from the event. CanInterpretEvent
 * requires non-null offers on the event, a non-empty recommendation list, a non-blank first
 * creative id, and a non-empty stored title. InterpretEvent repeats the lookup, so each event
 * reads the repository synchronously twice.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class TailoredOfferSyncSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<TailoredOfferSyncSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        private readonly IBasicRepository<TailoredNewBusinessOffers> _tailoredNewBusinessOffersRepository;

        public TailoredOfferSyncSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration,
            IBasicRepository<TailoredNewBusinessOffers> tailoredNewBusinessOffersRepository)
        {
            _analyticsConfiguration = analyticsConfiguration;
            _tailoredNewBusinessOffersRepository = tailoredNewBusinessOffersRepository;
        }

        protected override bool CanInterpretEvent(TailoredOfferSyncSuccessEvent toInterpret)
        {
            var canInterpret = false;
            if (toInterpret.TailoredNewBusinessOffers != null &&
                toInterpret.TailoredNewBusinessOffers.TailoredRecommendations.IsNotNullOrEmpty())
            {
                // Only the first recommendation's creative id is used for the lookup.
                var creativeId = toInterpret.TailoredNewBusinessOffers.TailoredRecommendations[0].CreativeId;

                // The id must contain non-whitespace text, and the repository must return a
                // non-empty title for it.
                canInterpret = creativeId.IsNotNullOrWhitespace() &&
                               creativeId.IsNotNullOrEmpty() &&
                               GetRecommendations(creativeId).IsNotNullOrEmpty();
            }

            return canInterpret;
        }

        /// <summary>
        /// Indexes [0] without any checks of its own, so it depends on the conditions checked in
        /// CanInterpretEvent. On an empty list, the indexing throws.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(TailoredOfferSyncSuccessEvent toInterpret) => new AnalyticsTag
        {
            Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.RecommendationsSuccessTagName,
            Context = new System.Collections.Generic.Dictionary<string, object>
                {{ContextKeys.OfferSuccessKey, string.Format(ServiceTags.RecommendationsSuccessTagFormat, GetRecommendations(toInterpret.TailoredNewBusinessOffers.TailoredRecommendations[0].CreativeId))}}
        };

        /// <summary>
        /// Blocks on the asynchronous repository read with GetAwaiter().GetResult(). The
        /// null-conditionals return null when there are no stored offers, no list, or no
        /// recommendation whose CreativeId equals the argument exactly. Otherwise the first match's
        /// Title is returned.
        /// </summary>
        private string GetRecommendations(string creativeId) => _tailoredNewBusinessOffersRepository.Get<TailoredNewBusinessOffers>().GetAwaiter().GetResult()
            ?.TailoredRecommendations?.FirstOrDefault(recommendation => recommendation.CreativeId == creativeId)?.Title;
    }
}
