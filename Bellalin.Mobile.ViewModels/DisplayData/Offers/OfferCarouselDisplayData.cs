/*
 * Carousel display data specialised to hold offer display items.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
	[ExcludeFromCodeCoverage]
    public sealed class OfferCarouselDisplayData: BaseCarouselDisplayData<OfferDisplayData> { }
}
