/*
 * Immutable holder for one offer tab, made of a title, its recommended offers and optional header
 * display data that is null when omitted.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness;

namespace Bellalin.Mobile.ViewModels.NewBusiness
{
    [ExcludeFromCodeCoverage]
    public class NewBusinessOfferTabViewModel
    {
        public string Title { get; }
        /// <summary>
        /// The list is stored as passed, so the caller can still change its contents.
        /// </summary>
        public IList<RecommendedOffer> RecommendedOffers { get; }
        public NewBusinessOfferHeaderDisplayData HeaderDisplayData { get; }

        public NewBusinessOfferTabViewModel(string title, IList<RecommendedOffer> recommendedOffers, NewBusinessOfferHeaderDisplayData headerDisplayData = null)
        {
            Title = title;
            RecommendedOffers = recommendedOffers;
            HeaderDisplayData = headerDisplayData;
        }
    }
}
