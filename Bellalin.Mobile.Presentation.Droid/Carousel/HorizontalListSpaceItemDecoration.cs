using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Carousel
{
    /// <summary>
    ///     Spaces items within the list by their specified margin in pixels.
    ///     First and last items have no space in addition to their standard margins.
    /// </summary>
    public class HorizontalListSpaceItemDecoration : RecyclerView.ItemDecoration
    {
        /// <summary>
        /// Each side between neighbours gets a quarter margin, so adjacent items are half a margin
        /// apart; a 16 px margin gives 4 px per side.
        /// </summary>
        private const int InternalSpacingDivider = 4;
        private readonly int _marginPx;

        public HorizontalListSpaceItemDecoration(int marginPx)
        {
            _marginPx = marginPx;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);
            // GetChildAdapterPosition can return NO_POSITION (-1) for a view being removed, which
            // counts as neither first nor last.
            int itemPosition = parent.GetChildAdapterPosition(view);

            var isFirstItem = itemPosition == 0;
            var isLastItem = itemPosition == parent.GetAdapter().ItemCount - 1;

            var left = isFirstItem ? 0 : _marginPx / InternalSpacingDivider;
            var right = isLastItem ? 0 : _marginPx / InternalSpacingDivider;
            outRect.Set(left, 0, right, 0);
        }
    }
}
