/*
 * Android custom view for one child entry of an expandable text list. Each constructor inflates a
 * layout into itself and caches its text and spacer views. SetChildDetail then fills the
 * link-aware text and shows or hides the spacer, so it only works after construction has run
 * Initialize.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Components;
using Bellalin.Mobile.Presentation.Droid.EmbeddedLink;
using Bellalin.Mobile.Presentation.Models;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.ExpandableText
{
    public class ExpandableTextChildView : ConstraintLayout
    {
        private EmbeddedLinkTextView _labelDetailText;
        private Space _spaceDetailView;

        public ExpandableTextChildView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ExpandableTextChildView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public ExpandableTextChildView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// A true hasSectionTitle keeps the spacer visible. False sets it to Gone, so it takes no
        /// layout space at all.
        /// </summary>
        public void SetChildDetail(ExpandableTextChild childDetail, bool hasSectionTitle)
        {
            _labelDetailText.Initialize(childDetail.Detail, childDetail.LinksWithCommands, linkFontStyle: FontStyle.Body2);
            _spaceDetailView.Visibility = hasSectionTitle ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Initialize(Context context)
        {
            // Passing this as the root attaches the inflated views as children, which lets the
            // FindViewById calls below find them.
            Inflate(context, Resource.Layout.expandable_text_child_view, this);
            _labelDetailText = FindViewById<EmbeddedLinkTextView>(Resource.Id.LabelDetailText);
            _spaceDetailView = FindViewById<Space>(Resource.Id.SpaceDetailText);
        }
    }
}
