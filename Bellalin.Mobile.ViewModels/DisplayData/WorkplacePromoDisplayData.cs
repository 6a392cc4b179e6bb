/*
 * Carousel display data of single product offers for workplace promotions, adding nothing to its
 * base.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class WorkplacePromoDisplayData : BaseCarouselDisplayData<SingleProductOfferDisplayData>
    {
        public WorkplacePromoDisplayData()
        {
        }
    }
}
