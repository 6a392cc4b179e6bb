/*
 * Keeps a Material text input layout and its edit field in step with an
 * ElementInteractiveTextInputViewModel, in both directions. SetUp copies the placeholder, text,
 * icons, error, masking and keyboard action from the view model onto the widgets, then subscribes
 * to the field's text events and to the view model's ErrorTextChanged and InputTextChanged events.
 * User edits flow out through Text_Changed into the view model's Text and the OnInput callback.
 * Text and errors pushed by the view model flow in through InputText_Changed and
 * ErrorText_Changed. Initialize runs in every constructor and must come before SetUp, which relies
 * on the child views it looks up.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Google.Android.Material.TextField;
using Java.Lang;
using System;
using ColorStateList = Android.Content.Res.ColorStateList;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementInteractiveTextInputView : FrameLayout
    {
        private const string IconError = "icon_error";
        /// <summary>
        /// A single space is used in place of an empty error, so the layout stays in its error
        /// state with a blank message; an empty string would hide the error instead.
        /// </summary>
        private const string EmptyErrorText = " ";

        /// <summary>
        /// Holds the view model currently bound by SetUp, so a later SetUp can unsubscribe from it.
        /// </summary>
        private ElementInteractiveTextInputViewModel _viewModel;
        private FrameLayout _textInputContainer;
        private TextInputLayout _textInputLayout;
        /// <summary>
        /// Taken from the view model in SetUp and invoked by HandleInput with the view model's
        /// DataContext and the field's text.
        /// </summary>
        private Action<string, string> _onInput;
        /// <summary>
        /// Set by SetUp from the view model's LeadingIcon and passed again on every
        /// SetCompoundDrawablesWithIntrinsicBounds call, because that call replaces all four
        /// drawable slots at once.
        /// </summary>
        private Drawable _leadingIcon;

        public TextInputEditText TextInputEditText { get; private set; }

        public ElementInteractiveTextInputView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ElementInteractiveTextInputView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public ElementInteractiveTextInputView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public ElementInteractiveTextInputView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        public void SetUp(ElementInteractiveTextInputViewModel viewModel)
        {
            // Detaching from the previous view model stops its events from changing this view
            // after it has been rebound.
            if (_viewModel != null)
            {
                _viewModel.ErrorTextChanged -= ErrorText_Changed;
                _viewModel.InputTextChanged -= InputText_Changed;
            }

            _viewModel = viewModel;

            _onInput = viewModel.OnInput;

            // DataContext serves both as the field's accessibility description and as the key
            // passed to _onInput.
            TextInputEditText.ContentDescription = _viewModel.DataContext;

            if (viewModel.PlaceholderText != null)
            {
                TextInputEditText.Hint = viewModel.PlaceholderText;
            }

            if (viewModel.Text != null)
            {
                TextInputEditText.Text = viewModel.Text;
            }

            if (viewModel.LeadingIcon.IsNotNullOrEmpty())
            {
                if (this.Resources.TryGetDrawableByName(Context, viewModel.LeadingIcon, out _leadingIcon))
                {
                    TextInputEditText.SetCompoundDrawablesWithIntrinsicBounds(_leadingIcon, null, null, null);
                }
            }

            if (viewModel.ErrorText.IsNotNullOrEmpty())
            {
                if (Resources.TryGetDrawableByName(Context, IconError, out var trailingIcon))
                {
                    // The leading icon is passed again here; passing null in that slot would
                    // remove it while the error icon is added.
                    TextInputEditText.SetCompoundDrawablesWithIntrinsicBounds(_leadingIcon, null, trailingIcon, null);
                }

                // The error text is set even when the icon_error drawable cannot be found; only
                // the icon depends on that lookup.
                _textInputLayout.Error = viewModel.ErrorText;
            }

            if (viewModel.IsObfuscated)
            {
                _textInputLayout.EndIconMode = Google.Android.Material.TextField.TextInputLayout.EndIconPasswordToggle;
                TextInputEditText.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
            }
            else
            {
                TextInputEditText.ConfigureInputMaskType(_viewModel.InputMaskType);
            }

            _textInputLayout.SetErrorTextAppearance(Resource.Style.BodySmallText_Regular_BrandError_Left);

            TextInputEditText.SetTextAppearance(Resource.Style.BodySmallText_Regular_Standard_Left);

            // The last input shows Done on the keyboard, while every other input shows Next.
            TextInputEditText.ImeOptions = _viewModel.IsFinalInput ? ImeAction.Done : ImeAction.Next;

            // Removing before adding leaves exactly one subscription, even when SetUp runs again
            // on the same view.
            TextInputEditText.TextChanged -= Text_Changed;
            TextInputEditText.TextChanged += Text_Changed;

            TextInputEditText.BeforeTextChanged -= BeforeText_Changed;
            TextInputEditText.BeforeTextChanged += BeforeText_Changed;

            viewModel.ErrorTextChanged -= ErrorText_Changed;
            viewModel.ErrorTextChanged += ErrorText_Changed;

            viewModel.InputTextChanged -= InputText_Changed;
            viewModel.InputTextChanged += InputText_Changed;
        }

        /// <summary>
        /// A null update is ignored. The text handlers are detached while the text is set from
        /// code, so the pushed text is not written back into the view model or reported through
        /// _onInput; they are attached again afterwards.
        /// </summary>
        private void InputText_Changed(object sender, string updatedText)
        {
            if (updatedText is object)
            {
                TextInputEditText.TextChanged -= Text_Changed;
                TextInputEditText.BeforeTextChanged -= BeforeText_Changed;
                TextInputEditText.Text = updatedText;

                TextInputEditText.TextChanged += Text_Changed;
                TextInputEditText.BeforeTextChanged += BeforeText_Changed;
            }
        }

        /// <summary>
        /// A non-null error, including an empty one, is applied only when the icon_error drawable
        /// resolves. Without that drawable, nothing changes. A null error removes the trailing icon
        /// and switches the error display off.
        /// </summary>
        private void ErrorText_Changed(object sender, string errorText)
        {
            if (errorText is object)
            {
                if (Resources.TryGetDrawableByName(Context, IconError, out var trailingIcon))
                {
                    if (string.IsNullOrEmpty(errorText))
                    {
                        _textInputLayout.Error = EmptyErrorText;
                    }
                    else
                    {
                        _textInputLayout.Error = errorText;
                    }

                    TextInputEditText.SetCompoundDrawablesWithIntrinsicBounds(_leadingIcon, null, trailingIcon, null);
                }
            }
            else
            {
                TextInputEditText.SetCompoundDrawablesWithIntrinsicBounds(_leadingIcon, null, null, null);
                _textInputLayout.ErrorEnabled = false;
            }
        }

        /// <summary>
        /// On each user edit, the text is stored in the view model and reported. Then the error
        /// display and the trailing icon are removed, so an error disappears as soon as the user
        /// types.
        /// </summary>
        private void Text_Changed(object sender, Android.Text.TextChangedEventArgs e)
        {
            var text = e.Text.ToString();
            _viewModel.Text = text;

            HandleInput(text);
            _textInputLayout.ErrorEnabled = false;

            TextInputEditText.SetCompoundDrawablesWithIntrinsicBounds(_leadingIcon, null, null, null);
        }

        /// <summary>
        /// Clears the error display and reports the event's text through HandleInput before each
        /// change as well.
        /// </summary>
        private void BeforeText_Changed(object sender, Android.Text.TextChangedEventArgs e)
        {
            _textInputLayout.ErrorEnabled = false;
            HandleInput(e.Text.ToString());
        }

        /// <summary>
        /// The margins go on the inner container, not on this view. Reassigning LayoutParameters
        /// makes the new values take effect. If the container's parameters are not margin
        /// parameters, nothing happens.
        /// </summary>
        public void SetMargins(ElementMargins margins)
        {
            if (_textInputContainer.LayoutParameters is ViewGroup.MarginLayoutParams layout)
            {
                layout.TopMargin = margins.Top.GetValue();
                layout.BottomMargin = margins.Bottom.GetValue();
                layout.MarginStart = margins.Left.GetValue();
                layout.MarginEnd = margins.Right.GetValue();

                _textInputContainer.LayoutParameters = layout;
            }
        }

        private void Initialize(Context context)
        {
            // Inflates the layout into this view so the children below can be found by id.
            Inflate(context, Resource.Layout.element_interactive_text_input_view, this);

            _textInputContainer = FindViewById<FrameLayout>(Resource.Id.TextInputContainer);
            _textInputLayout = FindViewById<TextInputLayout>(Resource.Id.TextInputLayout);
            TextInputEditText = FindViewById<TextInputEditText>(Resource.Id.InputTextField);
        }

        private void HandleInput(string text)
        {
            // A null callback is skipped, so input is simply not reported when the view model
            // supplies no OnInput.
            _onInput?.Invoke(_viewModel.DataContext, text);
        }
    }
}
