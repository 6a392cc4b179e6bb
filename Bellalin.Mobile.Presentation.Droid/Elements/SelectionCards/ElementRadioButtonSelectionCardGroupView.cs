/*
 * Builds the list of radio-button selection cards for a group view model and shows the group's
 * validation error text and optional error links beneath it. SetUp unhooks and clears whatever an
 * earlier model set up. It then adds one card view per item, with spacers between neighbouring
 * cards, and subscribes to ErrorMessageChanged. Each change to the error message then refreshes
 * both error views through UpdateValidationError.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;
using Orientation = Bellalin.Mobile.Presentation.Models.Orientation;

namespace Bellalin.Mobile.Presentation.Droid.Elements.SelectionCards
{
    public class ElementRadioButtonSelectionCardGroupView : ConstraintLayout
    {
        private ElementRadioButtonSelectionCardGroupViewModel _viewModel;
        private readonly LinearLayout _radioButtonContainer;
        private readonly TextView _validationError;
        private readonly ElementLinksView _validationErrorLinks;
        
        public ElementRadioButtonSelectionCardGroupView(Context context) : this(context, null) { }

        public ElementRadioButtonSelectionCardGroupView(Context context, IAttributeSet attrs ) :  this(context,attrs, 0) { }

        /// <summary>
        /// Both shorter constructors end here, so the layout is inflated and the container and
        /// error views are looked up once.
        /// </summary>
        public ElementRadioButtonSelectionCardGroupView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Inflate(context, Resource.Layout.element_radio_button_selection_card_group_view, this);
            _radioButtonContainer = FindViewById<LinearLayout>(Resource.Id.RadioButtonGroupContainer);
            _validationError = FindViewById<TextView>(Resource.Id.RadioButtonGroupValidationError);
            _validationErrorLinks = FindViewById<ElementLinksView>(Resource.Id.RadioButtonGroupValidationErrorWithLinks);
        }

        public void SetUp(ElementRadioButtonSelectionCardGroupViewModel viewModel)
        {
            // On a repeated SetUp, the old handler is removed and the old cards are cleared, so
            // the new items are not appended after them.
            if (_viewModel != null)
            {
                _viewModel.ErrorMessageChanged -= ViewModelOnErrorMessageChanged;
                _radioButtonContainer.RemoveAllViews();
            }
            
            _viewModel = viewModel;
            _viewModel.ErrorMessageChanged += ViewModelOnErrorMessageChanged;
            // The extra-small padding dimension sets the height of each spacer.
            var paddingSmall = Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);
          
            for (var i = 0; i < _viewModel.Items.Count; i++)
            {
                // Spacers go only between cards, so three items give card, spacer, card, spacer,
                // card.
                if (i > 0)
                {
                    Space spacer = new(Context);
                    spacer.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.MatchParent, paddingSmall);
                    _radioButtonContainer.AddView(spacer);
                }

                var item = _viewModel.Items[i];
                
                var layout = new ElementRadioButtonSelectionCardView(Context);
                
                // Each card is added to the container before its own SetUp is called with its
                // item.
                _radioButtonContainer.AddView(layout);
                layout.SetUp(item);
            }

            UpdateValidationError();
        }

        private void ViewModelOnErrorMessageChanged(object sender, System.EventArgs e) => UpdateValidationError();

        private void UpdateValidationError()
        {
            // A null or empty message hides the text view, and the text is assigned either way.
            // The links view is shown whenever ErrorMessageLinksViewModel is non-null, even when
            // there is no message.
            _validationError.Visibility = string.IsNullOrEmpty(_viewModel.ErrorMessage) ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
            _validationError.Text = _viewModel.ErrorMessage;

            if (_viewModel.ErrorMessageLinksViewModel != null)
            {
                _validationErrorLinks.Visibility = Android.Views.ViewStates.Visible;
                _validationErrorLinks.SetUp(_viewModel.ErrorMessageLinksViewModel);
            }
            else
            {
                _validationErrorLinks.Visibility = Android.Views.ViewStates.Gone;
            }
        }
    }
}
