/*
 * Binds a clickable section row whose header title is shown in bold body font; tapping the row
 * runs the section command of the model bound most recently.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Models;
using static Bellalin.Mobile.Presentation.Droid.Extensions.TextViewExtensions;

namespace Bellalin.Mobile.Presentation.Droid.Details.Information
{
    public class DetailsInformationClickableSectionViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Replaced on every bind and read only when the row is tapped, so a recycled row runs the
        /// current model's command.
        /// </summary>
        private IAsyncCommand? _sectionClickedCommand;

        private readonly View _clickableSection;
        private readonly TextView _labelDetailsInformationClickableSection;

        public DetailsInformationClickableSectionViewHolder(View view) : base(view)
        {
            _clickableSection = view;
            _labelDetailsInformationClickableSection = view.FindViewById<TextView>(Resource.Id.LabelDetailsInformationClickableSection);
        }

        public void BindViewHolder(DetailsInformationSectionViewModel viewModel)
        {
            _sectionClickedCommand = viewModel.SectionClickedCommand;
            _labelDetailsInformationClickableSection.SetTextAndFont(viewModel.Header?.Title, FontStyle.BodyBold);
            // Removing before adding keeps exactly one subscription, however many times the holder
            // is rebound.
            _clickableSection.Click -= ClickableSection_Click;
            _clickableSection.Click += ClickableSection_Click;
        }

        private void ClickableSection_Click(object sender, System.EventArgs e)
        {
            _sectionClickedCommand?.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
