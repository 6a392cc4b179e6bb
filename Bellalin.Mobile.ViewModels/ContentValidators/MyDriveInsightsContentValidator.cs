/*
 * Decides whether insights content is complete enough to use. The wrapper, its inner content and a
 * non-empty insights list must all exist, and then every insight and every detail of each insight
 * must pass its field checks. The checks short-circuit, so the first missing field makes the whole
 * result false.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Services.Content;

namespace Bellalin.Mobile.ViewModels.ContentValidators
{
    public class MyDriveInsightsContentValidator : IContentValidator<InsightsContent>
    {
        public bool Validate(InsightsContent content)
            => content?.Content != null
               && content.Content.Insights.IsNotNullOrEmpty()
               && ValidateInsights(content.Content.Insights);

        private bool ValidateInsights(System.Collections.Generic.IList<Insight> insights)
            => insights.All(ValidateInsight);

        /// <summary>
        /// An insight whose Type is Unknown is rejected even when all of its text fields are
        /// present.
        /// </summary>
        private bool ValidateInsight(Insight insight)
            => insight != null
               && insight.Key.IsNotNullOrEmpty()
               && insight.Title.IsNotNullOrEmpty()
               && insight.Type != InsightType.Unknown
               && insight.Details.IsNotNullOrEmpty()
               && insight.Details.All(ValidateInsightDetail);

        private bool ValidateInsightDetail(InsightDetail insightDetail)
            => insightDetail != null
               && insightDetail.Title.IsNotNullOrEmpty()
               && insightDetail.Content.IsNotNullOrEmpty();
    }
}
