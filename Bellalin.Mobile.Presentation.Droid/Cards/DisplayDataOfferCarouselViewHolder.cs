/*
 * Shows a horizontally scrolling carousel of offers inside a card; the shared carousel holder does
 * the binding, and this class only chooses the adapter that turns each OfferDisplayData into an
 * item.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Carousel;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataOfferCarouselViewHolder : BaseCarouselRecyclerViewHolder<OfferCarouselDisplayData, OfferDisplayData>
    {
        public DisplayDataOfferCarouselViewHolder(View view, Context context, int parentWidth)
            : base(view, context, parentWidth)
        {
        }

        protected override BaseHorizontalListResizingRecyclerViewAdapter GetAdapter(int parentWidth, IList<OfferDisplayData> childDisplayData) =>
            new OfferCarouselRecyclerViewAdapter(parentWidth, childDisplayData);
    }
}
