/*
 * Multi-line text entry that keeps its text in a view model and shows either a
 * remaining-characters hint or an error message beneath it. Edits flow from the EditText into the
 * view model's Text. The view model's TextChanged and ErrorTextChanged events then switch the view
 * between the normal state (counter and standard background) and the error state (message, icon
 * and error background). The edit handler writes straight to the view model that SetUp stored.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementFreeTextInputView : ConstraintLayout
    {
        private ElementFreeTextInputViewModel _viewModel;

        private readonly ConstraintLayout _containerView;
        private readonly ImageView _iconView;
        private readonly TextView _labelText;
        private readonly TextView _labelErrorText;
        private readonly EditText _textViewDetail;

        public ElementFreeTextInputView(Context context) : this(context, null)
        {
        }

        public ElementFreeTextInputView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementFreeTextInputView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementFreeTextInputView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_free_text_input_view, this);
            _containerView = FindViewById<ConstraintLayout>(Resource.Id.ContainerView);
            _iconView = FindViewById<ImageView>(Resource.Id.ImageIcon);
            _labelText = FindViewById<TextView>(Resource.Id.LabelText);
            _labelErrorText = FindViewById<TextView>(Resource.Id.LabelErrorText);
            _textViewDetail = FindViewById<EditText>(Resource.Id.TextViewDetail);

            // Subscribed once here; SetUp only changes which view model receives the text.
            _textViewDetail.TextChanged += OnTextChanged;

            // The hint and the error start hidden until the view model reports a change.
            DisplayErrorHintTextViews(false);
            DisplayHintTextView(false);
        }

        public void SetUp(ElementFreeTextInputViewModel viewModel)
        {
            _viewModel = viewModel;

            // Removing before adding avoids double handlers when SetUp runs again with the same
            // model.
            _viewModel.TextChanged -= ViewModelOnTextChanged;
            _viewModel.TextChanged += ViewModelOnTextChanged;
            _viewModel.ErrorTextChanged -= ViewModelOnErrorTextChanged;
            _viewModel.ErrorTextChanged += ViewModelOnErrorTextChanged;

            var hintTextColor = new Color(ContextCompat.GetColor(Context, Resource.Color.BrandSecondary));
            _labelText.SetTextColor(hintTextColor);
            _labelText.SetStyle(ElementTextStyle.Caption);
            var errorTextColor = new Color(ContextCompat.GetColor(Context, Resource.Color.ErrorText));
            _labelErrorText.SetTextColor(errorTextColor);
            _labelErrorText.SetStyle(ElementTextStyle.SmallBody);
            _textViewDetail.SetBackgroundResource(Resource.Drawable.background_input_standard);

            // Fills the entry with the view model's current text.
            _textViewDetail.Text = _viewModel.Text;
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins go on the inner container, and only when it exists and holds margin-aware
            // layout parameters.
            if (_containerView?.LayoutParameters is MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();

                _containerView.LayoutParameters = layoutParams;
            }
        }

        private void OnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            var viewControl = sender as EditText;
            // Copies the EditText's whole current text into the view model; a sender that is not
            // an EditText gives null.
            _viewModel.Text = viewControl?.Text;
        }

        private void ViewModelOnTextChanged(object sender, string e)
        {
            // Any text change leaves the error state: the counter shows only when CharacterLimit
            // is positive, and the error label, icon and error background are cleared. For
            // example, with a limit of 0 neither the hint nor the error is visible.
            _labelText.Text = _viewModel.CharactersRemainingCounterText;
            DisplayHintTextView(_viewModel.CharacterLimit > 0);
            DisplayErrorHintTextViews(false);
            _textViewDetail.SetBackgroundResource(Resource.Drawable.background_input_standard);
        }

        private void ViewModelOnErrorTextChanged(object sender, string text)
        {
            // A null error leaves the current state alone, so the error clears only on the next
            // text change. The label reads ErrorText from the model rather than the event
            // argument. The label and icon show only when CharacterLimit is positive, but the
            // error background is set either way.
            if (text != null)
            {
                DisplayHintTextView(false);
                DisplayErrorHintTextViews(_viewModel.CharacterLimit > 0);
                _labelErrorText.Text = _viewModel.ErrorText;
                _textViewDetail.SetBackgroundResource(Resource.Drawable.background_input_error);
            }
        }

        private void DisplayHintTextView(bool show)
        {
            _labelText.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The error label and its icon are shown or hidden together.
        /// </summary>
        private void DisplayErrorHintTextViews(bool show)
        {
            _labelErrorText.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            _iconView.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

    }
}
