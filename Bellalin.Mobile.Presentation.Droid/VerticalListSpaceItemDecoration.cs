using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Presentation.Droid
{
    /// <summary>
    /// Puts the given space in pixels between the items of a vertical list. With includeEdges the
    /// space also goes above the first item and below the last. A negative space pulls the items
    /// together.
    /// </summary>
    public class VerticalListSpaceItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int _spacePx;
        private readonly bool _includeEdges;

        public VerticalListSpaceItemDecoration(int spacePx, bool includeEdges)
        {
            _spacePx = spacePx;
            _includeEdges = includeEdges;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            int itemPosition = parent.GetChildAdapterPosition(view);

            var isFirstItem = itemPosition == 0;
            var isLastItem = itemPosition == parent.GetAdapter().ItemCount - 1;

            var top = isFirstItem && _includeEdges ? _spacePx : 0;
            var bottom = !isLastItem || _includeEdges ? _spacePx : 0;
            outRect.Set(0, top, 0, bottom);
        }
    }
}
