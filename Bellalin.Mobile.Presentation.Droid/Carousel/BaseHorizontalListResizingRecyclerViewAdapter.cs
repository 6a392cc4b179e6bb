/*
 * Base adapter for horizontal carousel items that sets each item view's width from the parent
 * width, minus margins that are larger when more than one item is shown.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Carousel
{
    public abstract class BaseHorizontalListResizingRecyclerViewAdapter : RecyclerView.Adapter
    {
        private const int MultipleItemMultiplier = 4;
        private const int SingleItemMultiplier = 2;

        private readonly int _parentWidth;
        public virtual int MarginResource => Resource.Dimension.StandardExternalSpacing;

        protected BaseHorizontalListResizingRecyclerViewAdapter(int parentWidth)
        {
            _parentWidth = parentWidth;
        }

        protected void ResizeView(View view)
        {
            int marginPx = view.Resources.GetDimensionPixelSize(MarginResource);
            // With a 1080px parent and a 16px margin, several items get 1080-64=1016 and a single
            // item gets 1080-32=1048; ItemCount is read when the view is resized.
            int width = _parentWidth - (ItemCount > 1 ? marginPx * MultipleItemMultiplier : marginPx * SingleItemMultiplier);
            ViewGroup.LayoutParams params_ = view.LayoutParameters ?? new ViewGroup.LayoutParams(width, ViewGroup.LayoutParams.MatchParent);
            params_.Width = width; // Make required width
            view.LayoutParameters = params_;
        }
    }
}
