/*
 * Adds one offer-category attribute summarising the stored tailored recommendations. It returns an
 * empty dictionary when no offers are stored, and adds no key when the recommendation list is
 * null. An empty list adds the key with an empty string.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics.Context;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Models.Recommendations;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public class RecommendationsAnalyticsContextProvider : IAnalyticsContextProvider
    {
        private readonly IBasicRepository<TailoredNewBusinessOffers> _tailoredOffersRepository;

        public RecommendationsAnalyticsContextProvider(IBasicRepository<TailoredNewBusinessOffers> tailoredOffersRepository)
        {
            _tailoredOffersRepository = tailoredOffersRepository;
        }

        public async Task<IDictionary<string, object>> GetContext()
        {
            var context = new Dictionary<string, object>();

            if (!await _tailoredOffersRepository.DoesExist<TailoredNewBusinessOffers>())
                return context;

            var offers = await _tailoredOffersRepository.Get<TailoredNewBusinessOffers>();
            AddTailoredRecommendationsInfoToContextData(context, offers);

            return context;
        }

        private void AddTailoredRecommendationsInfoToContextData(IDictionary<string, object> context, TailoredNewBusinessOffers tailoredNewBusinessOffers)
        {
            if (tailoredNewBusinessOffers.TailoredRecommendations != null)
            {
                // Each recommendation becomes "category group" in lower case, plus a discount
                // suffix when one is present. Category "Home", group "Cover" and discount "10%
                // off" give "home cover-10%". Split keeps the text before the first percent sign
                // and a single "%" is appended, so a discount with no percent sign is kept whole
                // with "%" added.
                var tailoredCategories = new StringBuilder();
                var tailoredRecommendations = tailoredNewBusinessOffers.TailoredRecommendations;
                for (var i = 0; i < tailoredRecommendations.Count; ++i)
                {
                    tailoredCategories
                        .Append(tailoredRecommendations[i].Category.ToLower())
                        .Append(" " + tailoredRecommendations[i].Group.ToLower())
                        .Append(tailoredRecommendations[i].DiscountAmount.IsNullOrWhitespace()
                            ? string.Empty
                            : "-" + tailoredRecommendations[i].DiscountAmount.Split('%')[0] + "%");
                    // Semicolons go only between entries, so no trailing separator is left.
                    if (i < tailoredRecommendations.Count - 1)
                    {
                        tailoredCategories.Append(";");
                    }
                }
                context.Add(ContextKeys.OfferCategoryKey, tailoredCategories.ToString());
            }
        }
    }
}
