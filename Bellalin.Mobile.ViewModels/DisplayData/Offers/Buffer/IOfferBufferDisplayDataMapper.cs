/*
 * Declares mappers that turn a recommendation into buffer display data: either a full list with an
 * optional header, or only the cover option items, or only the eligibility criteria items.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer
{
    public interface IOfferBufferDisplayDataMapper
    {
        IList<BaseDisplayData> GetDisplayData(Recommendation recommendation, bool showHeader);
        IList<BaseDisplayData> GetCoverOptionDisplayData(Recommendation recommendation);
        IList<BaseDisplayData> GetEligibilityCriteriaDisplayData(Recommendation recommendation);
    }
}
