/*
 * Two item kinds for a single-product offer carousel: content or loading.
 */
namespace Bellalin.Mobile.Presentation.Droid.Carousel
{
    public enum SingleProductOfferTypeEnum
    {
        Content = 0,
        Loading = 1
    }
}
