/*
 * Configures RecyclerViews, either toggling nested scrolling or turning a list into a horizontal
 * carousel.
 */
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Carousel;

using AView = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class RecyclerViewExtensions
    {
        public static void SetNestedScrolling(this RecyclerView recyclerView, bool nestedScrollingEnabled) => recyclerView.NestedScrollingEnabled = nestedScrollingEnabled;

        public static void SetHorizontalSnapScrolling(this RecyclerView recyclerView, int marginPx)
        {
            // After a fling, LinearSnapHelper settles the list so the item nearest the centre
            // lines up. The horizontal, non-reversed layout manager and a spacing decoration built
            // from marginPx complete the carousel.
            SnapHelper snapHelper = new LinearSnapHelper();
            snapHelper.AttachToRecyclerView(recyclerView);

            recyclerView.HasFixedSize = true;
            recyclerView.SetLayoutManager(new LinearLayoutManager(recyclerView.Context, LinearLayoutManager.Horizontal, false));
            recyclerView.AddItemDecoration(new HorizontalListSpaceItemDecoration(marginPx));
        }
    }
}
