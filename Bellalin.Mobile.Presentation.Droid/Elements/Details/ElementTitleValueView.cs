/*
 * Shows a title, which may contain tappable embedded links, beside a value. Every constructor
 * inflates the layout once, so the child views exist before SetUp or SetMargins is called. SetUp
 * first applies a per-style font, color and alignment to the value. It then lets option flags
 * override the color and alignment, and sets the value text last.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.EmbeddedLink;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.Presentation.Droid.Elements.Details
{
    public class ElementTitleValueView : FrameLayout
    {
        /// <summary>
        /// Found by id in Initialize. SetMargins edits this child's params rather than this view's
        /// own.
        /// </summary>
        private LinearLayout _containerLayout;
        private TextView _valueTextView;
        private EmbeddedLinkTextView _titleEmbeddedLinkText;

        public ElementTitleValueView(Context context)
            : base(context)
        {
            Initialize(context);
        }

        public ElementTitleValueView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public ElementTitleValueView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// The option checks run after the style switch. For example, SemiBoldValue combined with
        /// LeftAligned yields a semibold value in the value color, aligned left.
        /// </summary>
        public void SetUp(ElementTitleValueViewModel titleValueViewModel)
        {
            var titleTextColor = new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.TextValueTitleColor));
            var valueTextColor = new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.TextValueColor));

            _titleEmbeddedLinkText.Initialize(
                titleValueViewModel.Title,
                titleValueViewModel.LinksWithCommands,
                Resource.Color.TextValueLinkColor);
            // The style switch below may replace this title color, and SemiBoldNotRightAligned
            // does so.
            _titleEmbeddedLinkText.SetTextColor(titleTextColor);
            _titleEmbeddedLinkText.SetFont(Models.FontStyle.Medium);

            switch (titleValueViewModel.Style)
            {
                case ElementTitleValueStyle.SemiBoldValue:
                    SetSemiBoldValueStyle(valueTextColor);
                    break;

                case ElementTitleValueStyle.SemiBoldNotRightAligned:
                    var semiBoldTextColor = new Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.TextStandard));
                    _titleEmbeddedLinkText.SetTextColor(semiBoldTextColor);
                    // The standard text color is used for both title and value. Alignment stays at
                    // the helper's default of Right unless the LeftAligned option changes it.
                    SetSemiBoldValueStyle(semiBoldTextColor);
                    break;
                // Any other style shows a right-aligned, medium-weight value in the title color.
                default:
                    _titleEmbeddedLinkText.SetTextColor(titleTextColor);
                    _valueTextView.SetTextColor(titleTextColor);
                    _valueTextView.Gravity = GravityFlags.Right;
                    _valueTextView.SetFont(Models.FontStyle.Medium);
                    break;
            }

            // The flag is tested by masking, so other options can be combined with it. It recolors
            // the value with the title color, which changes the result only for the two semibold
            // styles.
            if ((titleValueViewModel.Options & ElementTitleValueOptions.ColoredValue) == ElementTitleValueOptions.ColoredValue)
            {
                _valueTextView.SetTextColor(titleTextColor);
            }

            if ((titleValueViewModel.Options & ElementTitleValueOptions.LeftAligned) == ElementTitleValueOptions.LeftAligned)
            {
                _valueTextView.Gravity = GravityFlags.Left;
            }

            _valueTextView.Text = titleValueViewModel.Value;
        }

        public void SetMargins(ElementMargins margins)
        {
            var layoutParams = _containerLayout.LayoutParameters as MarginLayoutParams;

            layoutParams.TopMargin = margins.Top.GetValue();
            layoutParams.BottomMargin = margins.Bottom.GetValue();
            // Left and Right are absolute margins here and do not flip in right-to-left layouts.
            layoutParams.LeftMargin = margins.Left.GetValue();
            layoutParams.RightMargin = margins.Right.GetValue();

            _containerLayout.LayoutParameters = layoutParams;
        }

        private void Initialize(Context context)
        {
            // Inflate attaches the layout to this view. The returned view is discarded, and the
            // children are located by id afterwards.
            var _ = Inflate(context, Resource.Layout.element_title_value, this);

            _containerLayout = FindViewById<LinearLayout>(Resource.Id.ContainerLayout);
            _titleEmbeddedLinkText = FindViewById<EmbeddedLinkTextView>(Resource.Id.LabelTitleText);
            _valueTextView = FindViewById<TextView>(Resource.Id.LabelValueText);
        }

        /// <summary>
        /// Right is the default alignment, and no caller shown here passes any other value.
        /// </summary>
        private void SetSemiBoldValueStyle(Color textValueColor, GravityFlags gravityFlags = GravityFlags.Right)
        {
            _valueTextView.SetFont(Models.FontStyle.SemiBold);
            _valueTextView.SetTextColor(textValueColor);
            _valueTextView.Gravity = gravityFlags;
        }
    }
}
