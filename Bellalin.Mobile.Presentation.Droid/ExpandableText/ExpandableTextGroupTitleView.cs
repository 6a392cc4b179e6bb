/*
 * Android custom view for the header row of an expandable text group. The constructors inflate a
 * layout and cache the title, arrow icon and spacer. Callers then set the text with SetTitle and
 * switch the arrow with UpdateExpandedState when the group opens or closes.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.ExpandableText
{
    public class ExpandableTextGroupTitleView : ConstraintLayout
    {
        private TextView _groupGroupTitle;
        private ImageView _groupIcon;
        private Space _spaceGroupTitleView;

        public ExpandableTextGroupTitleView(Context context) : base(context)
        {
            Initialize();
        }

        public ExpandableTextGroupTitleView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ExpandableTextGroupTitleView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// True shows arrow_up and false shows arrow_down. Nothing else changes the icon, so
        /// callers must call this on every state change to keep it in step.
        /// </summary>
        public void UpdateExpandedState(bool isExpanded)
        {
            var imageResourceId = isExpanded ? Resource.Drawable.arrow_up : Resource.Drawable.arrow_down;
            _groupIcon.SetImageResource(imageResourceId);
        }

        /// <summary>
        /// hasSectionHeader defaults to true, so the spacer stays visible unless a caller passes
        /// false, which sets it to Gone.
        /// </summary>
        public void SetTitle(string title, bool hasSectionHeader = true)
        {
            _groupGroupTitle.Text = title; 
            _spaceGroupTitleView.Visibility = hasSectionHeader ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.expandable_text_group_title_view, this);
            _groupGroupTitle = FindViewById<TextView>(Resource.Id.LabelGroupTitle);
            _groupIcon = FindViewById<ImageView>(Resource.Id.ImageExpandedIcon);
            _spaceGroupTitleView = FindViewById<Space>(Resource.Id.SpaceGroupTitle);
        }
    }
}
