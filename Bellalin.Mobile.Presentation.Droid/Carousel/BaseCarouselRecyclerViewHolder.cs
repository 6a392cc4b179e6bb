/*
 * Base holder for a carousel row. The constructor finds the RecyclerCarousel view, pads it on both
 * sides and turns on snap scrolling. Each bind then gives the carousel a new adapter, which the
 * subclass builds in GetAdapter from the parent width and the row's child items.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Carousel
{
    public abstract class BaseCarouselRecyclerViewHolder<TDisplayData, TChildDisplayData> : BaseViewHolder<TDisplayData>
        where TDisplayData : BaseCarouselDisplayData<TChildDisplayData>
        where TChildDisplayData : BaseDisplayData
    {
        private readonly RecyclerView _recyclerCarousel;
        private readonly int _parentWidth;

        protected abstract BaseHorizontalListResizingRecyclerViewAdapter GetAdapter(int parentWidth,
            IList<TChildDisplayData> childDisplayData);

        public virtual int MarginResource => Resource.Dimension.PaddingSmall;

        protected Context Context { get; }

        protected BaseCarouselRecyclerViewHolder(View view, Context context, int parentWidth) : base(view)
        {
            Context = context;
            _recyclerCarousel = view.FindViewById<RecyclerView>(Resource.Id.RecyclerCarousel);
            _parentWidth = parentWidth;

            // MarginResource is virtual and is read here in the base constructor, so an override
            // runs before the subclass constructor body and must not rely on its fields.
            var marginPx = context.Resources.GetDimensionPixelSize(MarginResource);
            _recyclerCarousel.SetPadding(marginPx, 0, marginPx, 0);
            _recyclerCarousel.SetHorizontalSnapScrolling(marginPx);
        }

        public override void BindViewHolder(TDisplayData dataSource)
        {
            _recyclerCarousel.SetAdapter(GetAdapter(_parentWidth, dataSource.ChildDisplayData));
        }
    }
}
