/*
 * Fills a heading with its title, header and subheader texts, and shows or hides the divider below
 * it.
 */
using Android.Views;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataHeaderWithTitleViewHolder : BaseViewHolder<HeaderWithTitleDisplayData>
    {
        private readonly Android.Widget.TextView _labelHeadingTitle;
        private readonly Android.Widget.TextView _labelHeadingHeader;
        private readonly Android.Widget.TextView _labelHeadingSubheader;
        private readonly View _dividerCard;

        public DisplayDataHeaderWithTitleViewHolder(View view) : base(view)
        {
            _labelHeadingTitle = view.FindViewById<Android.Widget.TextView>(Resource.Id.LabelHeadingTitle);
            _labelHeadingHeader = view.FindViewById<Android.Widget.TextView>(Resource.Id.LabelHeadingHeader);
            _labelHeadingSubheader = view.FindViewById<Android.Widget.TextView>(Resource.Id.LabelHeadingSubheader);
            _dividerCard = view.FindViewById<View>(Resource.Id.Divider);
        }

        public override void BindViewHolder(HeaderWithTitleDisplayData dataSource)
        {
            _labelHeadingTitle.Text = dataSource.Title;
            _labelHeadingHeader.Text = dataSource.Header;
            _labelHeadingSubheader.Text = dataSource.Subheader;
            // Gone, rather than Invisible, removes the divider's space when ShowDivider is false.
            _dividerCard.Visibility = dataSource.ShowDivider ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
