/*
 * Shows a card with a title that can hold links, an optional status icon and a value text, filled
 * from an ElementTitleValueCardViewModel. Both constructors call Initialize, which inflates
 * element_title_value_card into this frame and caches the card, title, icon and value views in
 * fields. SetUp and SetMargins read those fields, so they only work once construction has run.
 * SetUp sets the optional background colour, the title links, font and colour, the value text and
 * its highlight colour, and the icon. SetMargins rewrites the card's margin layout params.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.EmbeddedLink;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Models;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Details {
    public class ElementTitleValueCardView : FrameLayout {
        private AndroidX.CardView.Widget.CardView _card;
        private EmbeddedLinkTextView _title;
        private ImageView _icon;
        private TextView _value;

        /// <summary>
        /// Maps each icon type to its drawable resource. Every non-None icon type a model can carry
        /// needs an entry here, because SetUp indexes the map directly and a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<TitleValueCardIconType, int> _icons =
            new Dictionary<TitleValueCardIconType, int> {
                { TitleValueCardIconType.ArrowUp, Resource.Drawable.arrow_up_green },
                { TitleValueCardIconType.ArrowDown, Resource.Drawable.arrow_down_red }
            };

        public ElementTitleValueCardView(Context context) : base(context) {
            Initialize(context);
        }

        public ElementTitleValueCardView(Context context, IAttributeSet attrs) : base(context, attrs) {
            Initialize(context);
        }

        public void SetUp(
            ElementTitleValueCardViewModel viewModel
        ) {
            // The colour changes only when ColorHex has text, so a reused card whose new model has
            // no hex keeps its previous background. An unparsable hex string makes ParseColor
            // throw.
            if (viewModel.ColorHex.IsNotNullOrWhitespace()) {
                _card.SetCardBackgroundColor(Color.ParseColor(viewModel.ColorHex));
            }

            // The title always uses titleColor. The value uses it too, unless ShouldHighlightValue
            // selects valueHighlightColor instead.
            var titleColor = new Color(ContextCompat.GetColor(Context, Resource.Color.TextValueColor));
            var valueHighlightColor = new Color(ContextCompat.GetColor(Context, Resource.Color.TextValueTitleColor));

            // Sets the title text and its LinksWithCommands, with TextValueLinkColor passed as a
            // resource id rather than a resolved colour.
            _title.Initialize(
                viewModel.Title,
                viewModel.LinksWithCommands,
                Resource.Color.TextValueLinkColor,
                true
            );

            _title.SetFont(FontStyle.HelveticaMediumBold);
            _title.SetTextColor(titleColor);

            _value.SetStyle(
                ElementTextStyle.ValueBaseBoldSmall
            );

            _value.Text = viewModel.Value;
            _value.SetTextColor(viewModel.ShouldHighlightValue ? valueHighlightColor : titleColor);

            // The icon is hidden for None and shown otherwise, so a reused card gets the
            // visibility of its current model.
            if (viewModel.Icon == TitleValueCardIconType.None) {
                _icon.Visibility = ViewStates.Gone;
            } else {
                _icon.Visibility = ViewStates.Visible;
                // The drawable is resolved from the resource id in _icons each time SetUp runs.
                _icon.SetImageDrawable(ContextCompat.GetDrawable(Context, _icons[viewModel.Icon]));
            }
        }


        public void SetMargins(ElementMargins margins) {
            // The `as` cast yields null when the card's parent does not supply MarginLayoutParams,
            // and the next line would then throw. The card must sit in a parent that gives margin
            // params.
            var layoutParams = _card.LayoutParameters as ViewGroup.MarginLayoutParams;

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            layoutParams.LeftMargin = margins.Left.GetValue();
            layoutParams.RightMargin = margins.Right.GetValue();

            // Assigning the params back makes Android request a new layout. Changing the margins
            // on the object alone would not.
            _card.LayoutParameters = layoutParams;
        }

        private void Initialize(Context context) {
            // Passing this as the root attaches the inflated children to this frame, which lets
            // the FindViewById calls below find them.
            Inflate(context, Resource.Layout.element_title_value_card, this);

            _card = FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.ContainerLayout);
            _title = FindViewById<EmbeddedLinkTextView>(Resource.Id.LabelTitle);
            _icon = FindViewById<ImageView>(Resource.Id.ImageStatusIndicator);
            _value = FindViewById<TextView>(Resource.Id.LabelValue);
        }
    }
}
