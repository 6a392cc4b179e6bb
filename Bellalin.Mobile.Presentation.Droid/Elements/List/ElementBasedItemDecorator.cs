/*
 * Spaces and colours each row of an element RecyclerView using its own list of elements. For each
 * child it finds the element at the child's adapter position and its neighbours on either side. It
 * asks the margin provider for spacing and the optional background provider for a colour, then
 * lets Timeline header rows override that colour. UpdateData must receive a list in the same order
 * as the adapter's rows, because every lookup goes by position.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AUP = Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementBasedItemDecorator : RecyclerView.ItemDecoration
    {
        private IList<AUP.ElementViewModel> _elementViewModels = new List<AUP.ElementViewModel>();

        private readonly IElementViewMarginProvider _elementViewMarginProvider;
        private readonly IElementViewBackgroundProvider _elementViewBackgroundProvider;

        public ElementBasedItemDecorator(IElementViewMarginProvider elementViewMarginProvider, IElementViewBackgroundProvider elementViewBackgroundProvider = null)
        {
            _elementViewMarginProvider = elementViewMarginProvider;
            _elementViewBackgroundProvider = elementViewBackgroundProvider;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            var itemPosition = parent.GetChildAdapterPosition(view);

            AUP.ElementViewModel previousElement = null;
            if (itemPosition > 0)
            {
                // ElementAtOrDefault returns null outside the list. The first row therefore gets a
                // null previous element and the last row a null next element. A view with no
                // adapter position (-1) gets null for both previous and current, while next
                // becomes element 0.
                previousElement = _elementViewModels?.ElementAtOrDefault(itemPosition - 1);
            }

            var currentElement = _elementViewModels?.ElementAtOrDefault(itemPosition);
            var nextElement = _elementViewModels?.ElementAtOrDefault(itemPosition + 1);

            var margins = _elementViewMarginProvider.GetMarginsForElement(currentElement, previousElement, nextElement);
            if (margins != null)
            {
                // Spacing goes into the view's padding, not into outRect, which the base call
                // leaves at zero. The gap therefore sits inside the view and is covered by the
                // view's background.
                view.SetPadding(margins.MarginStart, margins.MarginTop, margins.MarginEnd, margins.MarginBottom);
            }

            if (_elementViewBackgroundProvider != null)
            {
                var backgroundColorResource = _elementViewBackgroundProvider.GetBackgroundColorResourceForElement(currentElement, previousElement, nextElement);
                view.SetBackgroundResource(backgroundColorResource);
            }

            // This runs after the background provider, so a Timeline header shows TealDark
            // whatever colour the provider chose.
            if (currentElement is AUP.ElementTimelineViewModel timelineViewModel)
            {
                if (timelineViewModel.Style == AUP.TimelineStyle.Header)
                {
                    var backgroundResource = Resource.Color.TealDark;
                    view.SetBackgroundResource(backgroundResource);
                }
            }
        }

        public void UpdateData(IList<AUP.ElementViewModel> elementViewModels)
        {
            _elementViewModels = elementViewModels;
        }
    }
}
