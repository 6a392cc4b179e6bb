/*
 * Lays out one bulleted row per entry string in a vertical list. Each row is a bullet label plus a
 * text label, and both use the list's text style. SetUp rebuilds every row on each call, and
 * SetMargins applies the outer margins to the list's own layout parameters.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public sealed class ElementBulletedListView : LinearLayout
    {
        public ElementBulletedListView(Context context) : this(context, null)
        {
        }

        public ElementBulletedListView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementBulletedListView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementBulletedListView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            // Rows stack top to bottom.
            Orientation = Orientation.Vertical;
        }

        public void SetUp(ElementBulletedListViewModel viewModel)
        {
            // Clears the rows from any earlier SetUp, so calling it again replaces the list
            // instead of adding to it.
            RemoveAllViews();
            var viewSpacing = Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);

            for (var i = 0; i < viewModel.Entries.Count; i++)
            {
                var bulletedEntryView = new BulletedEntryView(Context, viewModel.TextStyle);
                // Added before its margins are touched, because AddView gives the row
                // LinearLayout's default layout params. Those are margin params, so the check
                // below matches.
                AddView(bulletedEntryView);

                //add top margin to each view after the first
                var margin = i == 0 ? 0 : viewSpacing;
                // Three entries get top margins of 0, s and s, where s is the extra-small padding;
                // rows are separated but the first sits flush.
                if (bulletedEntryView.LayoutParameters is MarginLayoutParams marginLayout)
                {
                    marginLayout.SetMargins(0, margin, 0, 0);
                    // Assigning the params back makes the row lay out again with the new margin.
                    bulletedEntryView.LayoutParameters = marginLayout;
                }

                bulletedEntryView.SetUp(viewModel.Entries[i]);
            }
        }

        public void SetMargins(ElementMargins margins)
        {
            // If the view has no margin-capable layout params yet, for example before it has a
            // parent, no margin changes.
            if (LayoutParameters is MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                // Left maps to start and Right to end, so the sides follow layout direction.
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                LayoutParameters = layoutParams;
            }
        }

        /// <summary>
        /// A single row; the style is taken in the constructor and applied in SetUp.
        /// </summary>
        private sealed class BulletedEntryView : ConstraintLayout
        {
            private readonly ElementTextStyle _textStyle;

            private readonly TextView _labelBullet;
            private readonly TextView _labelBulletedEntry;

            public BulletedEntryView(Context context, ElementTextStyle textStyle) : base(context)
            {
                Inflate(Context, Resource.Layout.bulleted_entry_view, this);

                _textStyle = textStyle;
                _labelBullet = FindViewById<TextView>(Resource.Id.LabelBullet);
                _labelBulletedEntry = FindViewById<TextView>(Resource.Id.LabelBulletedEntry);
            }

            public void SetUp(string text)
            {
                // The bullet gets the same style as the entry text, so the two match in size and
                // colour.
                _labelBullet.Text = UnicodeBullet;
                _labelBullet.SetStyle(_textStyle);

                _labelBulletedEntry.Text = text;
                _labelBulletedEntry.SetStyle(_textStyle);
            }
            
            private const string UnicodeBullet = "•";
        }
    }
}
