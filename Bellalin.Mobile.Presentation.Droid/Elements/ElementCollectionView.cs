/*
 * A vertical Android layout that shows one ElementView per collection view model, with a divider
 * drawable between neighbouring children. Populate rebuilds every child and tags each one with its
 * view model's Context string. Both Update overloads then scan for the first child whose tag
 * equals a given context and pass new element data to it, so they match nothing until Populate has
 * run.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementCollectionView : LinearLayout
    {
        public ElementCollectionView(Context context) : base(context)
        {
            Initialize();
        }

        public ElementCollectionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ElementCollectionView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public void Populate(IList<ElementCollectionViewModel> viewModels, Context context,
            IDroidElementViewFactory elementViewFactory)
        {
            ClearFocus();
            RemoveAllViews();

            var isFirst = true;
            foreach (var viewModel in viewModels)
            {
                var topMargin = 0;
                var elementView = new ElementView(context);
                elementView.Populate(viewModel.Elements, elementViewFactory);

                AddView(elementView);

                // Every child after the first gets its top margin set to topMargin, which is 0
                // here; the layout params exist only after AddView, so this step must follow it.
                if (!isFirst)
                {
                    var marginLayoutParams = elementView.LayoutParameters as MarginLayoutParams;
                    marginLayoutParams.TopMargin = topMargin;
                }

                isFirst = false;
                // The tag stores the context string that both Update overloads read back to find
                // this child.
                elementView.Tag = viewModel.Context;
            }
        }

        public void Update(string collectionContext, ElementViewModel elementViewModel,
            IDroidElementViewFactory elementViewFactory)
        {
            // A linear scan that stops at the first matching tag; if no tag matches, nothing is
            // updated.
            for (int i = 0; i < ChildCount; i++)
            {
                var childView = GetChildAt(i);
                var viewContext = (string) childView.Tag;

                if (viewContext == collectionContext)
                {
                    (childView as ElementView)?.Update(elementViewModel, elementViewFactory);

                    break;
                }
            }
        }

        /// <summary>
        /// Unlike the overload above, this passes the whole element list of one collection to the
        /// matching child.
        /// </summary>
        public void Update(ElementCollectionViewModel elementCollectionViewModel,
            IDroidElementViewFactory elementViewFactory)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var childView = GetChildAt(i);
                var viewContext = (string) childView.Tag;

                if (viewContext == elementCollectionViewModel.Context)
                {
                    (childView as ElementView)?.Update(elementCollectionViewModel.Elements, elementViewFactory);

                    break;
                }
            }
        }

        /// <summary>
        /// Called by every constructor; ShowDividers.Middle draws dividers only between children,
        /// never above the first or below the last.
        /// </summary>
        void Initialize()
        {
            Orientation = Orientation.Vertical;
            ShowDividers = ShowDividers.Middle;
            SetDividerDrawable(
                AndroidX.Core.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.card_element_divider));
        }
    }
}
