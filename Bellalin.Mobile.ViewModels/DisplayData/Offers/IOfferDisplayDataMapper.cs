/*
 * Declares a mapper from one recommended offer to offer display data.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public interface IOfferDisplayDataMapper
    {
        OfferDisplayData GetDisplayData(RecommendedOffer recommendedOffer);
    }
}
