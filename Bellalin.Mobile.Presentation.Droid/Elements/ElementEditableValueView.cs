/*
 * Fills a Material card with a title, a read-only value, a hinted text entry, trailing text drawn
 * as an image and a chip shown only when a chip view model exists. Every constructor chains into
 * the four-argument one, which inflates the layout and looks up each child once. SetUp copies view
 * model values into those children and subscribes the entry so each text change reaches the view
 * model's OnInput callback. SetUp may run again on the same view; the stored handler lets it swap
 * out the earlier subscription.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    /// <summary>
    /// Card with a title, a read-only value, a text entry, trailing text drawn as an image and an
    /// optional chip.
    /// </summary>
    public class ElementEditableValueView : FrameLayout
    {
        private readonly MaterialCardView _cardElementEditableValue;
        private readonly TextView _labelElementEditableValueTitle;
        private readonly TextView _labelElementEditableValueValue;
        private readonly ElementActionChipView _chipElementEditableValue;
        private readonly EditText _inputElementEditableValue;
        private readonly ImageView _imageElementEditableValue;
        /// <summary>
        /// Handler added by the latest SetUp call, kept so the next call can detach it; null until
        /// SetUp first runs.
        /// </summary>
        private EventHandler<TextChangedEventArgs> _inputTextChangedHandler;

        public ElementEditableValueView(Context context) : this(context, null)
        {
        }

        public ElementEditableValueView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementEditableValueView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        /// <summary>
        /// Every other constructor ends here, passing null attributes and zero style values when
        /// the caller gives none.
        /// </summary>
        public ElementEditableValueView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflate attaches the layout under this view, so the FindViewById lookups below
            // search its children; an ID missing from the layout leaves that field null.
            Inflate(Context, Resource.Layout.element_editable_value_view, this);
            _cardElementEditableValue = FindViewById<MaterialCardView>(Resource.Id.CardElementEditableValue);
            _labelElementEditableValueTitle = FindViewById<TextView>(Resource.Id.LabelElementEditableValueTitle);
            _labelElementEditableValueValue = FindViewById<TextView>(Resource.Id.LabelElementEditableValueValue);
            _chipElementEditableValue = FindViewById<ElementActionChipView>(Resource.Id.ChipElementEditableValue);
            _inputElementEditableValue = FindViewById<EditText>(Resource.Id.InputElementEditableValue);
            _imageElementEditableValue = FindViewById<ImageView>(Resource.Id.ImageElementEditableValue);
        }

        public void SetUp(ElementEditableValueViewModel viewModel)
        {
            _labelElementEditableValueTitle.Text = viewModel.Title;
            _labelElementEditableValueValue.Text = viewModel.Value;
            _inputElementEditableValue.Hint = viewModel.EntryHint;

            _imageElementEditableValue.SetTextImageDrawable(Context, viewModel.TrailingText,
                Resource.Dimension.FontSizeBody, Presentation.Models.FontStyle.Tertiary,
                Resource.Color.TextStandard);

            // HexColor must be a color string Color.ParseColor accepts; other input throws while
            // the card is being set up.
            _cardElementEditableValue.SetCardBackgroundColor(Color.ParseColor(viewModel.HexColor));

            // The handler from an earlier SetUp call is removed first, so each keystroke reaches
            // only the view model set last.
            if (_inputTextChangedHandler != null)
            {
                _inputElementEditableValue.TextChanged -= _inputTextChangedHandler;
            }

            _inputTextChangedHandler = (sender, args) =>
            {
                // The lambda captures this call's viewModel and reads the entry's whole current
                // text rather than the event arguments. A null OnInput is skipped.
                viewModel.OnInput?.Invoke(_inputElementEditableValue.Text);
            };
            _inputElementEditableValue.TextChanged += _inputTextChangedHandler;

            // Gone rather than Invisible, so an absent chip takes no space. The else branch also
            // hides a chip that an earlier SetUp call made visible.
            if (viewModel.ChipViewModel != null)
            {
                _chipElementEditableValue.SetUp(viewModel.ChipViewModel);
                _chipElementEditableValue.Visibility = ViewStates.Visible;
            }
            else
            {
                _chipElementEditableValue.Visibility = ViewStates.Gone;
            }
        }
    }
}
