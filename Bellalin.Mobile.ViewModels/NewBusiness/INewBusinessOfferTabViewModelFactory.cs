/*
 * Declares a factory that builds a new business offer tab view model from recommendations, an
 * offer category and a page tag.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Recommendations;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;

namespace Bellalin.Mobile.ViewModels.NewBusiness
{
    public interface INewBusinessOfferTabViewModelFactory
    {
        NewBusinessOfferTabViewModel GetNewBusinessOfferTabViewModel(IList<Recommendation> recommendations, OfferCategory offerCategory, string pageTag);
    }
}
