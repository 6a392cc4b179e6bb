/*
 * Spaces RecyclerView items: it adds a top margin above the item at adapter position 0 and a
 * bottom gap under each item whose view has no tag.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.DisplayData
{
	public class DisplayDataItemDecoration : RecyclerView.ItemDecoration
	{
		private readonly int _topMarginPx;
		private readonly int _verticalSpacePx;

		public DisplayDataItemDecoration(int topMarginPx, int verticalSpacePx)
		{
			_topMarginPx = topMarginPx;
			_verticalSpacePx = verticalSpacePx;
		}

		public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
		{
			base.GetItemOffsets(outRect, view, parent, state);

			if (parent.GetChildAdapterPosition(view) == 0)
			{
				outRect.Top = _topMarginPx;
			}

			// Tagged views get no bottom gap; the documents adapter tags its divider views
			// "disable_footer" for this reason.
			if (view.Tag == null)
			{
				outRect.Bottom = _verticalSpacePx;
			}
		}
	}
}
