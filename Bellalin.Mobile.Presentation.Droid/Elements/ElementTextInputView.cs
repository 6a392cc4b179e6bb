/*
 * Presents a single-line text field with an optional leading text rendered as an image, a
 * placeholder hint and an error label underneath. SetUp copies the view model's text, hint, input
 * mask and keyboard action into the widgets, then subscribes to text and focus changes. Each edit
 * that differs from the view model's text is written back, reported through OnInput and validated.
 * Losing focus validates again. Validation runs only when the view model has a ValidationFunc, and
 * the result swaps the backgrounds of the field container and the leading image and toggles the
 * error label.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Animations;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementTextInputView : FrameLayout
    {
        private ElementTextInputViewModel? _viewModel;
        private readonly ConstraintLayout _container;
        private readonly LinearLayout _containerEditText;
        private readonly ImageView _imageLeadingText;
        private readonly EditText _inputTextField;
        private readonly TextView _labelErrorText;

        public ElementTextInputView(Context context)
            : this(context, null)
        {
        }

        public ElementTextInputView(Context context, IAttributeSet? attrs)
            : this(context, attrs, 0)
        {
        }

        public ElementTextInputView(Context context, IAttributeSet? attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementTextInputView(Context context, IAttributeSet? attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(this.Context, Resource.Layout.element_text_input, this);

            _container = FindViewById<ConstraintLayout>(Resource.Id.ContainerInputText)!;
            _containerEditText = FindViewById<LinearLayout>(Resource.Id.ContainerEditText)!;
            _imageLeadingText = FindViewById<ImageView>(Resource.Id.ImageLeadingText)!;
            _inputTextField = FindViewById<EditText>(Resource.Id.InputTextField)!;
            _labelErrorText = FindViewById<TextView>(Resource.Id.LabelErrorText)!;
        }

        public void SetUp(ElementTextInputViewModel viewModel)
        {
            _viewModel = viewModel;
            // Lets the view model trigger validation itself, for example before a form is
            // submitted.
            _viewModel.ForceValidationUpdate = RefreshValidationState;

            if (_viewModel.Text.IsNotNullOrEmpty())
            {
                // On the first SetUp the text handler is not attached yet. On later calls the
                // handler's equality check against the new view model's text stops this from being
                // reported as user input.
                _inputTextField.Text = _viewModel.Text;
                RefreshValidationState();
            }

            if (_viewModel.PlaceholderText.IsNotNullOrEmpty())
            {
                _inputTextField.Hint = _viewModel.PlaceholderText;
            }

            // The leading text is drawn into the image view as a drawable instead of being placed
            // in a separate text view.
            if (_viewModel.LeadingText.IsNotNullOrEmpty())
            {
                _imageLeadingText.SetTextImageDrawable(
                    this.Context,
                    _viewModel.LeadingText!,
                    Resource.Dimension.FontSizeBody,
                    FontStyle.Active,
                    Resource.Color.TextStandard);

                _imageLeadingText.Visibility = ViewStates.Visible;
            }
            else
            {
                _imageLeadingText.Visibility = ViewStates.Gone;
            }

            _inputTextField.ConfigureInputMaskType(_viewModel.InputMaskType);
            // Done on the last field of a form, Next otherwise, so the keyboard moves focus
            // through the fields in order.
            _inputTextField.ImeOptions = _viewModel.IsFinalInput ? ImeAction.Done : ImeAction.Next;

            // Removing before adding keeps repeated SetUp calls from attaching duplicate handlers.
            _inputTextField.TextChanged -= EditText_TextChange;
            _inputTextField.TextChanged += EditText_TextChange;

            _inputTextField.FocusChange -= EditText_FocusChange;
            _inputTextField.FocusChange += EditText_FocusChange;
        }

        public void SetMargins(ElementMargins margins)
        {
            if (this._container.LayoutParameters is MarginLayoutParams layout)
            {
                layout.TopMargin = margins.Top.GetValue();
                layout.BottomMargin = margins.Bottom.GetValue();
                layout.MarginStart = margins.Left.GetValue();
                layout.MarginEnd = margins.Right.GetValue();

                this._container.LayoutParameters = layout;
            }
        }

        private void EditText_TextChange(object? sender, Android.Text.TextChangedEventArgs e)
        {
            // Skips changes that already match the view model, such as text set from the view
            // model during SetUp.
            if (_viewModel!.Text != _inputTextField.Text)
            {
                _viewModel.Text = _inputTextField.Text;
                _viewModel.OnInput?.Invoke(_viewModel.DataContext, _inputTextField.Text);
                RefreshValidationState();
            }
        }

        private void EditText_FocusChange(object? sender, FocusChangeEventArgs e)
        {
            if (!e.HasFocus)
            {
                RefreshValidationState();
            }
        }

        private void RefreshValidationState()
        {
            // Without a ValidationFunc the field never changes its validation look.
            if (_viewModel!.ValidationFunc != null)
            {
                var validationText = string.Empty;
                // The function returns validity and writes its message into validationText through
                // the ref parameter. The message is shown only when the input is invalid.
                var isValid = _viewModel!.ValidationFunc.Invoke(_inputTextField.Text!, ref validationText);
                var isEmptyAllowed = false;

                if (_viewModel.IsEmptyStringValid)
                {
                    // Only exactly empty text passes this exemption. Whitespace still goes through
                    // the validation function's result.
                    isEmptyAllowed = _inputTextField.Text == string.Empty;
                }

                if (isValid || isEmptyAllowed)
                {
                    _labelErrorText.Text = string.Empty;
                }
                else
                {
                    _labelErrorText.Text = validationText;
                }

                SetValidationState(isValid || isEmptyAllowed);
            }
        }

        private void SetValidationState(bool isValid)
        {
            var drawableId = isValid ? Resource.Drawable.background_input_standard : Resource.Drawable.background_input_error;
            // The leading image has its own standard and error backgrounds, so it matches the
            // field border in both states.
            var leadingDrawableId = isValid ? Resource.Drawable.background_input_image_start_standard_view : Resource.Drawable.background_input_image_start_error_view;

            _containerEditText.SetBackgroundResource(drawableId);
            _imageLeadingText.SetBackgroundResource(leadingDrawableId);

            _labelErrorText.Visibility = isValid ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
