/*
 * Selection card with a radio image, a label, an optional description and an optional chip. SetUp
 * moves event subscriptions from the previous view model to the new one and fills the text; the
 * initial bind and the view model's Selected and ShowErrorStateChanged events all redraw through
 * UpdateViewSelectionState. A tap on the card only asks the view model to become selected, and the
 * redraw comes back through the Selected event.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;
using AndroidX.ConstraintLayout.Widget;
using View = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards
{
    public class ElementRadioButtonSelectionCardView : ConstraintLayout
    {
        /// <summary>
        /// Drawable names looked up by name at run time; if a lookup fails, the radio image keeps
        /// its current drawable.
        /// </summary>
        private const string UnselectedRadioImageName = "radio_button_off";
        private const string SelectedRadioImageName = "radio_button_on";
        private const string SelectedErrorRadioImageName = "radio_button_error";
        /// <summary>
        /// Chip's top offset from the card when there is no description, converted from dp to
        /// pixels before use.
        /// </summary>
        private const int ChipTopInDpWithNoDescription = 10;

        private ElementRadioButtonSelectionCardViewModel _viewModel;
        private readonly ConstraintLayout _containerLayout;
        private readonly View _border;
        private readonly ImageView _imageView;
        private readonly TextView _label;
        private readonly TextView _description;
        private readonly TextView _chipTextView;

        public ElementRadioButtonSelectionCardView(Context context) : this(context, null)
        {
        }

        public ElementRadioButtonSelectionCardView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementRadioButtonSelectionCardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.element_radio_button_selection_card_view, this);
            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.RadioButtonContainerLayout);
            _border = FindViewById<View>(Resource.Id.RadioButtonBorder);
            _imageView = FindViewById<ImageView>(Resource.Id.RadioButtonImage);
            _label = FindViewById<TextView>(Resource.Id.RadioButtonLabel);
            _description = FindViewById<TextView>(Resource.Id.RadioButtonDescription);
            _chipTextView = FindViewById<TextView>(Resource.Id.RadioButtonChipText);
            // Subscribed once here, so rebinding adds no further click handlers.
            _containerLayout.Click += ContainerLayout_OnClick;
        }

        public void SetUp(ElementRadioButtonSelectionCardViewModel viewModel)
        {
            // Detaching from the old view model stops its events from redrawing this card after it
            // shows another.
            if (_viewModel != null)
            {
                _viewModel.Selected -= ViewModelOnSelected;
                _viewModel.ShowErrorStateChanged -= ViewModelOnShowErrorStateChanged;
            }

            _viewModel = viewModel;

            _viewModel.Selected += ViewModelOnSelected;
            _viewModel.ShowErrorStateChanged += ViewModelOnShowErrorStateChanged;
            
            _label.Text = _viewModel.Label;
            _description.Text = _viewModel.Description;
            // Null or empty description and chip text hide their views with Gone, which frees
            // their space.
            _description.Visibility = _viewModel.Description.IsNullOrEmpty() ? ViewStates.Gone : ViewStates.Visible;
            _chipTextView.Text = _viewModel.ChipText;
            _chipTextView.Visibility = _viewModel.ChipText.IsNullOrEmpty() ? ViewStates.Gone : ViewStates.Visible;

            // Without a description the chip is pinned 10 dp below the container's top: the
            // current constraints are cloned, the chip's top connection is replaced and the set is
            // applied back.
            if (_viewModel.Description.IsNullOrEmpty())
            {
                var constraintSet = new ConstraintSet();
                constraintSet.Clone(_containerLayout);
                constraintSet.Connect(Resource.Id.RadioButtonChipText, ConstraintSet.Top,
                    Resource.Id.RadioButtonContainerLayout, ConstraintSet.Top,
                    Resources.ConvertDpToPx(ChipTopInDpWithNoDescription));
                constraintSet.ApplyTo(_containerLayout);
            }

            UpdateViewSelectionState();
        }

        private void ViewModelOnShowErrorStateChanged(object sender, EventArgs e) => UpdateViewSelectionState();
        private void ViewModelOnSelected(object sender, EventArgs e) => UpdateViewSelectionState();

        /// <summary>
        /// Three states: selected with error, selected, and unselected. The error state shows only
        /// while selected, so an unselected card with ShowErrorState set still draws as plain
        /// unselected.
        /// </summary>
        private void UpdateViewSelectionState()
        {
            string imageName;
            int backgroundResourceId;
            if (_viewModel.IsSelected)
            {
                if (_viewModel.ShowErrorState)
                {
                    imageName = SelectedErrorRadioImageName;
                    backgroundResourceId = Resource.Drawable.background_selection_card_selected_error;
                }
                else
                {
                    imageName = SelectedRadioImageName;
                    backgroundResourceId = Resource.Drawable.background_selection_card_selected;
                }
            }
            else
            {
                imageName = UnselectedRadioImageName;
                backgroundResourceId = Resource.Drawable.background_selection_card_unselected;
            }
            _border.SetBackgroundResource(backgroundResourceId);
            if (Resources.TryGetDrawableByName(Context, imageName, out Drawable drawable))
                _imageView.SetImageDrawable(drawable);
        }
        
        /// <summary>
        /// Passes true on every tap, never false, so this view never asks for deselection.
        /// </summary>
        private void ContainerLayout_OnClick(object sender, EventArgs e) => _viewModel.SetIsSelected(true);
    }
}
