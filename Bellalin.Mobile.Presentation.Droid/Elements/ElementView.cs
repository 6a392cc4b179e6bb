/*
 * Stacks one child view per element view model vertically, letting a factory build or refresh each
 * child. Populate wraps every model with its previous and next neighbours before creating the view
 * and tags each view with the model's DataContext. Update with one model uses that tag to find and
 * refresh a single child, while Update with a list removes all children and repopulates.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;
using Orientation = Android.Widget.Orientation;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementView : LinearLayout
    {
        public ElementView(Context context) : base(context)
        {
            Initialize();
        }

        public ElementView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ElementView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public void Populate(IList<ElementViewModel> viewModels, IDroidElementViewFactory elementViewFactory)
        {
            for (var i = 0; i < viewModels.Count; i++)
            {
                var viewModelAtPosition = viewModels[i];
                // Neighbours are null at the edges: with three models, the first has no previous,
                // the last has no next, and the middle gets both.
                var previousViewModel = i > 0 ? viewModels[i - 1] : null;
                var nextViewModel = i < viewModels.Count - 1 ? viewModels[i + 1] : null;

                var viewModelWithContext =
                    new ElementViewModelWithPositionContext(viewModelAtPosition, previousViewModel, nextViewModel);

                var view = elementViewFactory.CreateView(viewModelWithContext, Context);
                view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent);

                // This tag is what the single-model Update matches against to find the child
                // later.
                view.Tag = viewModelAtPosition.DataContext;

                // Views are appended, so calling Populate on a non-empty layout adds them after
                // the existing children.
                AddView(view);
            }
        }

        public void Update(ElementViewModel elementViewModel, IDroidElementViewFactory elementViewFactory)
        {
            for (var viewPosition = 0; viewPosition < ChildCount; viewPosition++)
            {
                var viewAtPosition = GetChildAt(viewPosition);

                // The tag is read as a string and compared with the DataContext; only the first
                // matching child is updated, and nothing happens when none matches.
                var tag = (string)viewAtPosition.Tag;
                if (tag != elementViewModel.DataContext) continue;

                elementViewFactory.UpdateView(elementViewModel, Context, viewAtPosition);
                return;
            }
        }

        public void Update(IList<ElementViewModel> viewModels, IDroidElementViewFactory elementViewFactory)
        {
            // Clearing first stops Populate from appending the new views behind the old ones.
            RemoveAllViews();
            Populate(viewModels, elementViewFactory);
        }

        private void Initialize()
        {
            Orientation = Orientation.Vertical;
        }
    }
}
