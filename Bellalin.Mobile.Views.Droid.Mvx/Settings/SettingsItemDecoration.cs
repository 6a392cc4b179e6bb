/*
 * Styles settings rows while RecyclerView measures their offsets: every row except the footer gets
 * a white background, the first row gets a top margin, and dividers are indented unless they end a
 * group. Row types are read from the adapter's (view type, payload) list by adapter position, so
 * that list must be the one the adapter binds from.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class SettingsItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int _mediumMarginPx;
        private readonly int _smallMarginPx;
        private readonly IList<System.Tuple<ElementViewType, object>> _adapterItems;

        public SettingsItemDecoration(int mediumMarginPx, int smallMarginPx, IList<System.Tuple<ElementViewType, object>> adapterItems)
        {
            _mediumMarginPx = mediumMarginPx;
            _smallMarginPx = smallMarginPx;
            _adapterItems = adapterItems;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            int position = parent.GetChildAdapterPosition(view);
            // When the view has no adapter position there is no index into the list, so it is left
            // unstyled.
            if (position == RecyclerView.NoPosition)
            {
                return;
            }

            // Set top margin for first item in list (the divider)
            if (position == 0)
            {
                outRect.Top = _mediumMarginPx;
                view.SetBackgroundResource(Android.Resource.Color.White);
                return;
            }

            var type = _adapterItems[position].Item1;

            switch (type)
            {
                // Set side margins on divider items
                case ElementViewType.Divider:
                    // A divider followed by a text row gets the small left padding, and one
                    // followed by anything else or by nothing spans the full width. With Divider,
                    // Text, Divider, Text, Divider, Footer, row 2 is indented and row 4 is not.
                    var leftPadding = IsLastDivider(position) ? 0 : _smallMarginPx;
                    view.SetPadding(leftPadding, view.PaddingTop, view.PaddingEnd, view.PaddingBottom);
                    view.SetBackgroundResource(Android.Resource.Color.White);
                    break;

                // Set bg color for item
                case ElementViewType.TextWithActionItem:
                    view.SetBackgroundResource(Android.Resource.Color.White);
                    break;
            }
        }

        private bool IsLastDivider(int position)
        {
            if (position < _adapterItems.Count - 1)
            {
                // If item below is not another text item type
                return _adapterItems[position + 1].Item1 != ElementViewType.TextWithActionItem;
            }

            // Index out of range, last item is divider
            return true;
        }
    }
}
