/*
 * Provides a search field with a button and an inline error message, bound to a view model. SetUp
 * rebinds the view: it unhooks the previous view model's error event, sets the hint, input mask
 * and IME action, and shows the current error. It then configures the button as icon or text and
 * hooks the error, text-change and click handlers. Error state flows both ways: the view model's
 * ErrorTextChanged event redraws the error, and any typing sets the view model's error text to
 * empty. Tapping the button hands the view model's data context and the current text to its
 * OnInput callback.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.ConstraintLayout.Widget;
using Google.Android.Material.Button;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementSearchInputView : FrameLayout
    {
        private const string ErrorIcon = "icon_status_error";

        private ElementSearchInputViewModel _viewModel;
        private readonly ConstraintLayout _container;
        private readonly FrameLayout _containerInput;
        private readonly EditText _inputTextField;
        private readonly MaterialButton _buttonSearch;
        private readonly TextView _labelErrorText;
        private readonly ImageView _errorIcon;
        
        public ElementSearchInputView(Context context) : this(context, null)
        {
        }

        public ElementSearchInputView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementSearchInputView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementSearchInputView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_search_input_input, this);
            _container = FindViewById<ConstraintLayout>(Resource.Id.Container);
            _containerInput = FindViewById<FrameLayout>(Resource.Id.ContainerInput);
            _inputTextField = FindViewById<EditText>(Resource.Id.InputTextField);
            _buttonSearch = FindViewById<MaterialButton>(Resource.Id.ButtonSearch);
            _labelErrorText = FindViewById<TextView>(Resource.Id.LabelErrorText);
            _errorIcon = FindViewById<ImageView>(Resource.Id.IconSearchInputError);
        }

        public void SetUp(ElementSearchInputViewModel viewModel)
        {
            // Detaching from the old view model stops its error events from updating this view
            // after it is rebound.
            if (_viewModel != null)
            {
                _viewModel.ErrorTextChanged -= ErrorTextOnChanged;
            }

            _viewModel = viewModel;
            _inputTextField.ImeOptions = ImeAction.Done;
            _inputTextField.Hint = _viewModel.PlaceHolderText;
            _inputTextField.ConfigureInputMaskType(_viewModel.InputMaskType);
            UpdateError(_viewModel.ErrorText);
            _errorIcon.LoadImageData(new ImageData(ImageSource.Image, ErrorIcon), Context, true);
            ConfigureButton();
            // Removing before adding keeps exactly one subscription when the same view model or
            // field is set up more than once. Removing a handler that is not attached does
            // nothing.
            _viewModel.ErrorTextChanged -= ErrorTextOnChanged;
            _viewModel.ErrorTextChanged += ErrorTextOnChanged;
            _inputTextField.AfterTextChanged -= InputTextField_AfterTextChanged;
            _inputTextField.AfterTextChanged += InputTextField_AfterTextChanged;
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_container.LayoutParameters is ViewGroup.MarginLayoutParams marginLayoutParams)
            {
                marginLayoutParams.TopMargin = margins.Top.GetValue();
                marginLayoutParams.BottomMargin = margins.Bottom.GetValue();
                marginLayoutParams.MarginStart = margins.Left.GetValue();
                marginLayoutParams.MarginEnd = margins.Right.GetValue();
                _container.LayoutParameters =  marginLayoutParams;
            }
        }
        
        /// <summary>
        /// Clears the icon and text first, so nothing from an earlier setup survives. With an icon,
        /// the width becomes the HeightInputItem dimension, falling back to -2 (the WrapContent
        /// value) when Context or Resources is null. With no icon, the button shows the view model
        /// text and stays WrapContent. If the icon name matches no drawable, the button still gets
        /// the fixed width but shows neither icon nor text.
        /// </summary>
        private void ConfigureButton()
        {
            _buttonSearch.Icon = null;
            _buttonSearch.Text = null;
            var layoutParameterSize = -2;

            if (_viewModel.ButtonIcon != null)
            {
                if (Resources.TryGetDrawableByName(Context, _viewModel.ButtonIcon.ImageLocation, out var buttonIcon))
                {
                    _buttonSearch.Icon = buttonIcon;
                }

                layoutParameterSize = Context?.Resources?.GetDimensionPixelSize(Resource.Dimension.HeightInputItem) ?? layoutParameterSize;
            }
            else
            {
                _buttonSearch.Text = _viewModel.ButtonText;
            }

            if (_buttonSearch.LayoutParameters is ConstraintLayout.LayoutParams layoutParams)
            {
                layoutParams.Width = layoutParameterSize;
                _buttonSearch.LayoutParameters = layoutParams;
            }

            // The same remove-then-add pattern, so repeated setups do not invoke OnInput more than
            // once per tap.
            _buttonSearch.Click -= ButtonSearchOnClick;
            _buttonSearch.Click += ButtonSearchOnClick;
        }
        
        /// <summary>
        /// Text that IsNotNullOrWhitespace rejects counts as no error: the input gets the standard
        /// background and both the label and icon become Gone, taking no space. Any other text
        /// switches to the error background and shows both. The label text is assigned in both
        /// cases.
        /// </summary>
        private void UpdateError(string error)
        {
            var hasError = error.IsNotNullOrWhitespace();
            var backgroundResourceId = hasError ? Resource.Drawable.background_input_error : Resource.Drawable.background_input_standard;
            _containerInput.SetBackgroundResource(backgroundResourceId);
            _labelErrorText.Text = error;

            if (hasError)
            {
                _labelErrorText.Visibility = ViewStates.Visible;
                _errorIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelErrorText.Visibility = ViewStates.Gone;
                _errorIcon.Visibility = ViewStates.Gone;
            }
        }
        
        /// <summary>
        /// Reads the field's text at tap time. With no view model or no OnInput set, the tap does
        /// nothing.
        /// </summary>
        private void ButtonSearchOnClick(object sender, System.EventArgs e) => _viewModel?.OnInput?.Invoke(_viewModel.DataContext, _inputTextField.Text);
        
        private void ErrorTextOnChanged(object sender, string error) => UpdateError(error);
        
        /// <summary>
        /// Every edit sets the view model's error text to empty, whatever the edit was.
        /// </summary>
        private void InputTextField_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e) => _viewModel.ErrorText = string.Empty;
    }
}
