/*
 * Renders a row of button segments from a view model's titles, with thin dividers between the
 * segments. It tracks which segment is selected and shows an error icon, label and error
 * background when the model carries an error. SetUp detaches handlers from any previous model,
 * rebuilds the segments, and applies the model's current selection and error. It then subscribes
 * to the model's ErrorStateChanged and SelectionChanged events. Selection flows both ways: a
 * segment click and a model event both go through UpdateSelection. That method restyles the old
 * and new segments and writes the index back to the model's SelectedIndex.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementSegmentedControlView : FrameLayout
    {
        /// <summary>
        /// The divider width is in dp and is converted to pixels in AddDivider. Weight 0 keeps
        /// dividers at that fixed width, while segments with weight 1 share the leftover row width
        /// equally.
        /// </summary>
        private const int DividerWidth = 1;
        private const float DividerWeight = 0.0F;
        private const float SegmentWeight = 1.0F;
        private const string ErrorIcon = "icon_status_error";

        private ElementSegmentedControlViewModel _viewModel;

        private readonly LinearLayout _segmentContainer;
        private readonly ImageView _errorIcon;
        private readonly TextView _errorLabel;
        /// <summary>
        /// Holds the buttons in title order with no dividers, so an index into this list matches
        /// the model's title index and SelectedIndex.
        /// </summary>
        private readonly IList<Button> _segments = new System.Collections.Generic.List<Button>();

        public ElementSegmentedControlView(Context context)
            : this(context, null) { }

        public ElementSegmentedControlView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0) { }

        public ElementSegmentedControlView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0) { }

        public ElementSegmentedControlView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_segmented_control_view, this);
            _segmentContainer = FindViewById<LinearLayout>(Resource.Id.SegmentContainer);
            _errorIcon = FindViewById<ImageView>(Resource.Id.IconSegmentedControlError);
            _errorLabel = FindViewById<TextView>(Resource.Id.LabelSegmentedControlError);
        }

        public void SetUp(ElementSegmentedControlViewModel viewModel)
        {
            // Unsubscribing from the previous model stops its events from driving this view once a
            // new model is set.
            if (_viewModel != null)
            {
                _viewModel.ErrorStateChanged -= OnErrorStateChanged;
                _viewModel.SelectionChanged -= OnSelectionStateChanged;
            }

            _viewModel = viewModel;

            // The segments must exist before UpdateSelection runs, because it indexes _segments by
            // the model's SelectedIndex. Freshly built buttons are all unselected, so a
            // SelectedIndex of 2 is applied, while -1 leaves everything as it is.
            PopulateSegmentContainer(viewModel);
            UpdateSelection(viewModel.SelectedIndex);
            // This must run after _viewModel is assigned, because the error branch reads its text
            // from _viewModel.Error.
            SetErrorState(viewModel.Error);

            _errorIcon.LoadImageData(new ImageData(ImageSource.Resource, ErrorIcon), this.Context);

            AssignEvents(viewModel);
        }

        private void PopulateSegmentContainer(ElementSegmentedControlViewModel viewModel)
        {
            _segmentContainer.RemoveAllViews();
            _segments.Clear();

            // A divider follows every segment except the last, so n titles give n segments and n-1
            // dividers. With zero titles the container stays empty.
            for (var i = 0; i < viewModel.Titles.Count; i++)
            {
                AddSegment(viewModel, i);

                AddDivider(viewModel, i);
            }
        }

        private void AddSegment(ElementSegmentedControlViewModel viewModel, int i)
        {
            LayoutInflater inflater = LayoutInflater.From(Context);

            // Inflating with a null root and attach set to false returns the button itself without
            // layout params, so they are set explicitly below.
            Button segment = (Button) inflater.Inflate(Resource.Layout.segmented_control_segment, null, false);

            LinearLayout.LayoutParams childParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent,
                LayoutParams.MatchParent, SegmentWeight);
            segment.LayoutParameters = childParams;

            segment.Text = viewModel.Titles[i];
            // Clearing the state list animator removes any state-driven animation the button style
            // would apply.
            segment.StateListAnimator = null;

            // All segments share one click handler, which finds the clicked segment's index
            // through _segments.
            segment.Click += OnSegmentClick;

            _segments.Add(segment);
            _segmentContainer.AddView(segment);
        }

        private void AddDivider(ElementSegmentedControlViewModel viewModel, int i)
        {
            if (i != viewModel.Titles.Count - 1)
            {
                var divider = new View(Context);
                divider.SetBackgroundColor(this.Resources.GetCompatColor(Resource.Color.Standard200));

                LinearLayout.LayoutParams childParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent,
                    LayoutParams.MatchParent, DividerWeight);

                var padding = Context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSuperSmall);

                childParams.SetMargins(padding, 0, padding, 0);
                // The wrap-content width is replaced by a fixed DividerWidth converted to pixels.
                // PaddingSuperSmall margins sit on both sides of the divider.
                childParams.Width = this.Resources.ConvertDpToPx(DividerWidth);
                
                divider.LayoutParameters = childParams;

                _segmentContainer.AddView(divider);
            }
        }

        private void AssignEvents(ElementSegmentedControlViewModel viewModel)
        {
            // Removing the handler before adding it keeps it from being attached twice when the
            // same model is set up again.
            viewModel.ErrorStateChanged -= OnErrorStateChanged;
            viewModel.ErrorStateChanged += OnErrorStateChanged;

            viewModel.SelectionChanged -= OnSelectionStateChanged;
            viewModel.SelectionChanged += OnSelectionStateChanged;
        }

        /// <summary>
        /// A null message hides the error views and restores the standard background. Any non-null
        /// message, even an empty one, shows the error views, and the label text is taken from
        /// _viewModel.Error rather than from the parameter.
        /// </summary>
        private void SetErrorState(string errorMessage)
        {
            if (errorMessage == null)
            {
                _errorLabel.Visibility = ViewStates.Gone;
                _errorIcon.Visibility = ViewStates.Gone;

                _segmentContainer.SetBackgroundResource(Resource.Drawable.background_input_standard);
            }
            else
            {
                _errorLabel.Text = _viewModel.Error;
                _errorLabel.Visibility = ViewStates.Visible;
                _errorIcon.Visibility = ViewStates.Visible;

                _segmentContainer.SetBackgroundResource(Resource.Drawable.background_input_error);
            }
        }

        /// <summary>
        /// The current selection is read from the buttons' Selected flags, not from the model. With
        /// nothing selected, IndexOf(null) returns -1. For example, if segment 1 is selected and
        /// newIndex is 3, segment 1 returns to bold standard-colour text and segment 3 gets regular
        /// inverted text. An index equal to the current one does nothing, and -1 only clears the
        /// selection. Any other index outside the list throws from the indexer.
        /// </summary>
        private void UpdateSelection(int newIndex)
        {
            var oldSelectedSegment = _segments.FirstOrDefault(s => s.Selected);
            var oldSelectedSegmentIndex = _segments.IndexOf(oldSelectedSegment);

            if (newIndex != oldSelectedSegmentIndex)
            {
                if (oldSelectedSegment != null)
                {
                    oldSelectedSegment.Selected = false;
                    oldSelectedSegment.SetFont(Models.FontStyle.BoldSmall);
                    oldSelectedSegment.SetTextColor(this.Resources.GetCompatColor(Resource.Color.TextStandard));
                }

                if (newIndex != -1)
                {
                    _segments[newIndex].Selected = true;
                    _segments[newIndex].SetFont(Models.FontStyle.RegularSmall);
                    _segments[newIndex].SetTextColor(this.Resources.GetCompatColor(Resource.Color.TextInverted));
                }

                // The model is updated only when the index actually changes, so a click on the
                // already selected segment writes nothing back.
                _viewModel.SelectedIndex = newIndex;
            }
        }

        private void OnSelectionStateChanged(object sender, int selectedIndex) => UpdateSelection(selectedIndex);

        private void OnErrorStateChanged(object sender, string errorMessage) => SetErrorState(errorMessage);

        void OnSegmentClick(object sender, System.EventArgs e)
        {
            var segment = (Button)sender;
            // The sender is one of the buttons in _segments, so IndexOf gives its title index.
            var newIndex = _segments.IndexOf(segment);
            UpdateSelection(newIndex);
        }
    }
}
