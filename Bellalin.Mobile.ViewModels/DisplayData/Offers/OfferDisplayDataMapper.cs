/*
 * Turns one RecommendedOffer into a carousel card that keeps the same offer instance and reuses
 * the offer's OfferSelectedCommand as the card's tap command.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public class OfferDisplayDataMapper : IOfferDisplayDataMapper
    {
        public OfferDisplayData GetDisplayData(RecommendedOffer recommendedOffer) => new OfferDisplayData
                                                                                     {
                                                                                             RecommendedOffer = recommendedOffer,
                                                                                             DisplayDataTappedCommand = recommendedOffer.OfferSelectedCommand
                                                                                     };
    }
}
