/*
 * Shows a question title, a list of selectable child items between two dividers, and an error
 * message, and repaints validation state when the view model asks. SetUp rebinds to a view model:
 * it detaches from the previous one, lets the view model prepare itself, and fills the title and
 * error text. It then creates one ElementListSelectableView per element and subscribes to
 * OnValidationRefresh. Each refresh toggles the error message, recolours both dividers and asks
 * every child created by the latest SetUp to refresh its state.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementStatableListView : ConstraintLayout
    {
        private ElementStatableListViewModel _viewModel;
        /// <summary>
        /// Kept so OnValidationRefresh can reach the children. A new list is made on each SetUp.
        /// </summary>
        private IList<ElementListSelectableView> _childViews;
        private readonly TextView _labelQuizQuestion;
        private readonly View _dividerQuizTop;
        private readonly LinearLayout _containerQuizQuestions;
        private readonly View _dividerQuizBottom;
        private readonly TextView _labelQuizErrorMessage;

        public ElementStatableListView(Context context) : this(context, null)
        {
        }

        public ElementStatableListView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementStatableListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(Context, Resource.Layout.element_statable_list_view, this);
            _labelQuizQuestion = FindViewById<TextView>(Resource.Id.LabelQuizQuestion);
            _dividerQuizTop = FindViewById<View>(Resource.Id.DividerQuizTop);
            _containerQuizQuestions = FindViewById<LinearLayout>(Resource.Id.ContainerQuizQuestions);
            _dividerQuizBottom = FindViewById<View>(Resource.Id.DividerQuizBottom);
            _labelQuizErrorMessage = FindViewById<TextView>(Resource.Id.LabelQuizErrorMessage);
        }
        
        public void SetUp(ElementStatableListViewModel viewModel)
        {
            if (_viewModel != null)
            {
                // Detaching stops a previous view model's refreshes from repainting this view
                // after it is rebound.
                _viewModel.OnValidationRefresh -= OnValidationRefresh;
            }

            _viewModel = viewModel;
            _childViews = new List<ElementListSelectableView>();
            // Called before Title, ErrorText and Elements are read, so those reflect what the view
            // model prepares in its own SetUp.
            _viewModel.SetUp();

            if (_viewModel.Title != null)
            {
                _labelQuizQuestion.Text = _viewModel.Title;
                _labelQuizQuestion.Visibility = ViewStates.Visible;
            }
            else
            {
                // Cleared and set to Gone, so a previous title does not remain and the label takes
                // no space.
                _labelQuizQuestion.Text = null;
                _labelQuizQuestion.Visibility = ViewStates.Gone;
            }

            // Only the text is set here. Whether the message shows is decided in
            // OnValidationRefresh, so it keeps its layout visibility until the first refresh.
            _labelQuizErrorMessage.Text = _viewModel.ErrorText;

            foreach (var childViewModel in _viewModel.Elements)
            {
                var selectableListView = new ElementListSelectableView(Context);
                selectableListView.SetUp(childViewModel);
                _childViews.Add(selectableListView);
                _containerQuizQuestions.AddView(selectableListView);
            }

            _viewModel.OnValidationRefresh -= OnValidationRefresh;
            // Removing first keeps a single subscription when the same view model is set up again.
            _viewModel.OnValidationRefresh += OnValidationRefresh;
        }

        /// <summary>
        /// HasError picks both the message visibility and the divider colour: StatusError when
        /// invalid, DividerLight otherwise. Both dividers take the same colour resource as their
        /// background.
        /// </summary>
        private void OnValidationRefresh()
        {
            if (_viewModel.HasError)
            {
                _labelQuizErrorMessage.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelQuizErrorMessage.Visibility = ViewStates.Gone;
            }

            var colorResourceId = _viewModel.HasError ? Resource.Color.StatusError : Resource.Color.DividerLight;
            
            _dividerQuizTop.SetBackgroundResource(colorResourceId);
            _dividerQuizBottom.SetBackgroundResource(colorResourceId);
            
            foreach (var childView in _childViews)
            {
                childView.RefreshState();
            }
        }
    }
}
