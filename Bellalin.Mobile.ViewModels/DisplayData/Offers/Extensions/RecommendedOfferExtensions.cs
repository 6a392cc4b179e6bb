/*
 * Chooses the offer card layout: a first discount section whose title and amount are both blank
 * gives a simple card, while a null offer, no discounts or a filled-in first discount keeps the
 * full card.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.Extensions
{
	public static class RecommendedOfferExtensions
	{
		public static TailoredOfferCardType GetOfferCardType(this RecommendedOffer offer)
		{
			var cardType = TailoredOfferCardType.Full;
			if (offer?.DiscountSections != null && offer.DiscountSections.Any())
			{
				if (offer.DiscountSections[0].Title.IsNullOrWhitespace() && offer.DiscountSections[0].Amount.IsNullOrWhitespace())
				{
					cardType = TailoredOfferCardType.SimpleCard;
				}
			}
			return cardType;
		}
	}
}
