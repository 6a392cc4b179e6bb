/*
 * Binds an information row with a title, a value, an underlined link and an info button.
 * SetUpClickableTextView receives ValueTwo as both the full text and its clickable part, so the
 * whole link label triggers LinkClickedCommand. The bound model is kept in a field so that the
 * info button's handler reaches the current row's SectionClickedCommand.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using static Bellalin.Mobile.Presentation.Droid.Extensions.TextViewExtensions;
using StringExtensions = Bellalin.Mobile.Application.Support.Extensions.StringExtensions;
using Bellalin.Mobile.Presentation.Elements;


namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
    public class DetailsInformationItemWithLinkViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Set on every bind and read only at click time, so a recycled holder runs the command of
        /// whichever model was bound last.
        /// </summary>
        private DetailsInformationItemViewModel _viewModel;

        private readonly TextView _labelDetailsInformationWithLinkItemTitle;
        private readonly ImageButton _buttonDetailsInformationWithLinkInfo;
        private readonly TextView _labelDetailsInformationWithLinkItemValue;
        private readonly TextView _labelDetailsInformationWithLinkItemLink;

        public DetailsInformationItemWithLinkViewHolder(View itemView) : base(itemView)
        {
            _labelDetailsInformationWithLinkItemTitle = itemView.FindViewById<TextView>(Resource.Id.LabelDetailsInformationWithLinkItemTitle);
            _buttonDetailsInformationWithLinkInfo = itemView.FindViewById<ImageButton>(Resource.Id.ButtonDetailsInformationWithLinkInfo);
            _labelDetailsInformationWithLinkItemValue = itemView.FindViewById<TextView>(Resource.Id.LabelDetailsInformationWithLinkItemValue);
            _labelDetailsInformationWithLinkItemLink = itemView.FindViewById<TextView>(Resource.Id.LabelDetailsInformationWithLinkItemLink);
        }

        public void BindViewHolder(DetailsInformationItemViewModel viewModel)
        {
            _viewModel = viewModel;

            _labelDetailsInformationWithLinkItemTitle.Text = viewModel.Title;
            _labelDetailsInformationWithLinkItemValue.Text = viewModel.Value;

            _labelDetailsInformationWithLinkItemLink.SetUpClickableTextView(text: viewModel.ValueTwo, clickableText: viewModel.ValueTwo, clickableCommand: viewModel.LinkClickedCommand, showUnderline: true);

            // Unsubscribing first keeps a single handler on the recycled button; without it, each
            // rebind would make one tap fire the command one more time.
            _buttonDetailsInformationWithLinkInfo.Click -= OnInfoClicked;
            _buttonDetailsInformationWithLinkInfo.Click += OnInfoClicked;
        }

        private void OnInfoClicked(object sender, System.EventArgs e)
        {
            // The returned task is not awaited, so the click handler returns immediately.
            _viewModel.SectionClickedCommand.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
