/*
 * Adds a small margin, read once in pixels from the PaddingSmall dimension, to the left, right and
 * bottom of every list item. Only the item at adapter position 0 also gets it on top, so
 * neighbouring items are separated by a single margin rather than two.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.NewBusiness
{
    public class NewBusinessOfferItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int _marginPx;

        public NewBusinessOfferItemDecoration(Resources resources)
        {
            _marginPx = resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            if (parent.GetChildAdapterPosition(view) == 0)
            {
                outRect.Top = _marginPx;
            }

            outRect.Left = _marginPx;
            outRect.Right = _marginPx;
            outRect.Bottom = _marginPx;
        }
    }
}
