/*
 * Binds a tappable title row. Each bind sets the title, stores the row's command in a field and
 * attaches one click handler to the whole item view, so a tap runs the command from the latest
 * bind.
 */
using System;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class DisplayDataBufferClickableSectionViewHolder : BaseViewHolder<BufferClickableSectionDisplayData>
    {
        private IAsyncCommand _detailDisclosureClickedCommand;
        private readonly TextView _labelTitle;

        public DisplayDataBufferClickableSectionViewHolder(View view) : base(view)
        {
            _labelTitle = view.FindViewById<TextView>(Resource.Id.LabelTitle);
        }

        public override void BindViewHolder(BufferClickableSectionDisplayData dataSource)
        {
            _labelTitle.Text = dataSource.Title;
            _detailDisclosureClickedCommand = dataSource.DisplayDataTappedCommand;
            // Removing before adding keeps a single subscription when a recycled holder is bound
            // again; without it every bind would add another handler and one tap would run the
            // command several times.
            ItemView.Click -= DetailDisclosureClicked;
            ItemView.Click += DetailDisclosureClicked;
        }

        private void DetailDisclosureClicked(object sender, EventArgs e)
        {
            // The command is started and not awaited; a tap while no command is stored does
            // nothing.
            _detailDisclosureClickedCommand?.ExecuteAsync(null).ConfigureAwait(false);
        }
    }
}
