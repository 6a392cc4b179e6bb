/*
 * Shows a horizontally scrolling carousel of single-product offers for a workplace promo card; the
 * shared carousel holder does the binding, and this class supplies only the adapter that builds
 * each item.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Carousel;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataWorkplacePromosCarouselViewHolder : BaseCarouselRecyclerViewHolder<WorkplacePromoDisplayData, SingleProductOfferDisplayData>
    {
        public DisplayDataWorkplacePromosCarouselViewHolder(View view, Context context, int parentWidth)
            : base(view, context, parentWidth)
        {
        }

        protected override BaseHorizontalListResizingRecyclerViewAdapter GetAdapter(int parentWidth, IList<SingleProductOfferDisplayData> childDisplayData) =>
            new SingleProductOfferViewAdapter(parentWidth, childDisplayData);
    }
}
