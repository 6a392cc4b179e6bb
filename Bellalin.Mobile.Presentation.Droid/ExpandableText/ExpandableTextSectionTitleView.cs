/*
 * Row view for a section header in the expandable text list. Each constructor inflates the header
 * layout into this LinearLayout and caches its title label, which SetTitle later writes to.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Bellalin.Mobile.Presentation.Droid.ExpandableText
{
    public class ExpandableTextSectionTitleView : LinearLayout
    {
        private TextView _labelSectionTitle;

        public ExpandableTextSectionTitleView(Context context) : base(context) { Initialize(context); }
        public ExpandableTextSectionTitleView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(context); }
        public ExpandableTextSectionTitleView(Context context, IAttributeSet attrs, Int32 defStyle) : base(context, attrs, defStyle) { Initialize(context); }
        
        public void SetTitle(string title) => _labelSectionTitle.Text = title;

        private void Initialize(Context context)
        {           
            // Passing this as the root attaches the inflated layout directly, so FindViewById
            // finds the label straight away.
            Inflate(context, Resource.Layout.expandable_text_section_title_view, this);
            _labelSectionTitle = FindViewById<TextView>(Resource.Id.LabelSectionTitle);
        }
    }
}
