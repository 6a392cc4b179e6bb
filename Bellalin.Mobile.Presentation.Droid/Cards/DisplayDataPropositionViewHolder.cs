/*
 * Shows one proposition item as a tappable card. The constructor looks up the container,
 * background image and three labels once. Each bind copies the item's image, title, description
 * and call-to-action text into those views. Each bind also stores the item's tap command, which
 * the container's click handler runs later.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataPropositionViewHolder :
        BaseViewHolder<PropositionDisplayData>
    {
        /// <summary>
        /// Not readonly because each bind replaces it, so a tap always runs the command of the item
        /// bound most recently to this reused holder.
        /// </summary>
        private IAsyncCommand _cardTappedCommand;
        private readonly Context _context;

        private readonly ConstraintLayout _containerProposition;
        private readonly ImageView _imageBackground;
        private readonly TextView _labelTitle;
        private readonly TextView _labelDescription;
        private readonly TextView _labelCallToAction;

        public DisplayDataPropositionViewHolder(View view, Context context)
            : base(view)
        {
            _context = context;

            _containerProposition = view.FindViewById<ConstraintLayout>(Resource.Id.ContainerProposition);

            _imageBackground = view.FindViewById<ImageView>(Resource.Id.ImageBackground);
            _labelTitle = view.FindViewById<TextView>(Resource.Id.LabelTitle);
            _labelDescription = view.FindViewById<TextView>(Resource.Id.LabelDescription);
            _labelCallToAction = view.FindViewById<TextView>(Resource.Id.LabelCallToAction);
        }

        public override void BindViewHolder(PropositionDisplayData dataSource)
        {
            _cardTappedCommand = dataSource.DisplayDataTappedCommand;

            // Removing the handler before adding it leaves exactly one subscription even though
            // binding repeats every time the holder is reused. Without this, a single tap would
            // run the command once per earlier bind.
            _containerProposition.Click -= ContainerProposition_Click;
            _containerProposition.Click += ContainerProposition_Click;

            _imageBackground.LoadImageData(dataSource.ImageData, _context, true);
            _labelTitle.Text = dataSource.Title;
            _labelDescription.Text = dataSource.Description;
            _labelCallToAction.Text = dataSource.CallToActionTitle;
        }

        private void ContainerProposition_Click(object sender, EventArgs e)
        {
            // The returned task is not awaited, so the click handler returns at once. When the
            // bound item had no command, the tap does nothing.
            _cardTappedCommand?.ExecuteAsync().ConfigureAwait(false);
        }
    }
}
