/*
 * Shows a numeric entry box with a trailing percent sign drawn as an image, and reports each text
 * change back to the view model. The constructor inflates the layout and caches the container, the
 * input and the symbol image. SetUp fills the hint and value, draws the percent sign, subscribes
 * to text changes, and installs a range filter built from the view model's minimum and maximum.
 * OnTextChanged reads the stored view model, so input is reported to the model from the latest
 * SetUp.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementPercentageInputView : FrameLayout
    {
        /// <summary>
        /// Drawn onto the symbol image as a text drawable rather than typed into the input, so it
        /// never becomes part of the entered value.
        /// </summary>
        private const string TrailingText = "%";

        private readonly ConstraintLayout _containerElementPercentageInput;
        private readonly EditText _inputElementPercentageValue;
        private readonly ImageView _imageSymbolValue;
        private ElementPercentageInputViewModel _viewModel;

        public ElementPercentageInputView(Context context) : this(context, null)
        {
        }

        public ElementPercentageInputView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementPercentageInputView(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context, attrs, defStyleAttr, 0)
        {
        }

        public ElementPercentageInputView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_percentage_input_view, this);

            _containerElementPercentageInput =
                FindViewById<ConstraintLayout>(Resource.Id.ContainerElementPercentageInput);
            _inputElementPercentageValue = FindViewById<EditText>(Resource.Id.InputElementPercentageValue);
            _imageSymbolValue = FindViewById<ImageView>(Resource.Id.ImageSymbolValue);
        }

        public void SetUp(ElementPercentageInputViewModel viewModel)
        {
            // Stored before the text is set below because, on a repeat SetUp, the handler from the
            // earlier call is still attached and reports the new text to this new model.
            _viewModel = viewModel;

            _inputElementPercentageValue.Hint = _viewModel.EntryHint;
            _inputElementPercentageValue.Text = _viewModel.Value;
            _imageSymbolValue.SetTextImageDrawable(Context, TrailingText, Resource.Dimension.FontSizeBody,
                FontStyle.TitleBold, Resource.Color.TextStandard);
            // Removing then adding keeps one subscription no matter how often SetUp runs. On the
            // first call the handler is added only after the initial value is set, so that value
            // is not reported.
            _inputElementPercentageValue.TextChanged -= OnTextChanged;
            _inputElementPercentageValue.TextChanged += OnTextChanged;

            var rangeFilter = new RangeInputFilter(_viewModel.MinimumRange, _viewModel.MaximumRange);
            // SetFilters replaces the whole filter list on the input, so only the range filter
            // stays active.
            _inputElementPercentageValue.SetFilters(new IInputFilter[] { rangeFilter });
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_containerElementPercentageInput.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerElementPercentageInput.LayoutParameters = layoutParams;
            }
        }

        private void OnTextChanged(object sender, EventArgs args)
        {
            // Passes the input's full current text, not just the change. Without a model or an
            // OnInput callback, the change is dropped.
            _viewModel?.OnInput?.Invoke(_inputElementPercentageValue.Text);
        }
    }
}
