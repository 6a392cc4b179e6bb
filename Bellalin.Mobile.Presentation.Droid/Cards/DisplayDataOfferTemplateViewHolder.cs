/*
 * Binds one recommended offer to a card tile: an image looked up by resource name with a fallback
 * icon, a category, an optional discount badge, a title and a summary. The constructor finds all
 * child views once. BindViewHolder may then run many times on the same holder as the list recycles
 * it, so each bind resets every view it touches and replaces the stored command. A tap on the
 * content container runs the command of whichever offer was bound last.
 */
using Android.Content;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Android.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataOfferTemplateViewHolder : BaseViewHolder<RecommendedOffer>
    {
        /// <summary>
        /// Set on each bind and read by the click handler; it stays null until BindViewHolder has
        /// run.
        /// </summary>
        private IAsyncCommand _offerSelectedCommand;
        /// <summary>
        /// Used on each bind to resolve the preview image by its name.
        /// </summary>
        private readonly Context _context;

        /*************************************************************************************/
        /*  UI ELEMENT REFERENCES                                                            */
        /*************************************************************************************/
        
        private readonly ConstraintLayout _containerOfferContent;
        private readonly ImageView _imageOffer;
        private readonly TextView _labelOfferProductType;
        private readonly TextView _labelOfferDiscount;
        private readonly TextView _labelOfferTitle;
        private readonly TextView _labelOfferDescription;

        /*************************************************************************************/
        /*  INITIALISATION                                                                   */
        /*************************************************************************************/
        
        public DisplayDataOfferTemplateViewHolder(View view, Context context) : base(view)
        {
            _context = context;
            
            _containerOfferContent = view.FindViewById<ConstraintLayout>(Resource.Id.ContainerOfferContent);
            _imageOffer = view.FindViewById<ImageView>(Resource.Id.ImageOffer);
            _labelOfferProductType = view.FindViewById<TextView>(Resource.Id.LabelOfferProductType);
            _labelOfferDiscount = view.FindViewById<TextView>(Resource.Id.LabelOfferDiscount);
            _labelOfferTitle = view.FindViewById<TextView>(Resource.Id.LabelOfferTitle);
            _labelOfferDescription = view.FindViewById<TextView>(Resource.Id.LabelOfferDescription);
        }
        
        public override void BindViewHolder(RecommendedOffer dataSource)
        {
            _offerSelectedCommand = dataSource.OfferSelectedCommand;
            
            // Removing the handler before adding it keeps exactly one handler on the container.
            // Without this, every rebind of a recycled holder would add another, and one tap would
            // run the command once per bind.
            _containerOfferContent.Click -= ContainerOfferContent_OnClick;
            _containerOfferContent.Click += ContainerOfferContent_OnClick;

            // When no drawable matches PreviewImageName, the generic card icon is shown, so a
            // recycled holder does not keep the previous offer's image.
            if (_context.Resources.TryGetDrawableByName(_context, dataSource.PreviewImageName, out var carouselItemImage))
            {
                _imageOffer.SetImageDrawable(carouselItemImage);
            }
            else
            {
                _imageOffer.SetImageResource(Resource.Drawable.icon_card_minimum);
            }
            
            _labelOfferProductType.Text = dataSource.OfferCategory;

            // Visibility is set in both branches because a recycled holder may still carry an
            // earlier offer's state; Gone also removes the badge's space from the layout.
            if (dataSource.DiscountAmount.IsNotNullOrEmpty())
            {
                _labelOfferDiscount.Text = dataSource.DiscountAmount;
                _labelOfferDiscount.Visibility = ViewStates.Visible;
            }
            else
            {
                _labelOfferDiscount.Visibility = ViewStates.Gone;
            }
            
            _labelOfferTitle.Text = dataSource.Title;
            _labelOfferDescription.Text = dataSource.Summary;
        }

        /*************************************************************************************/
        /*  EVENT HANDLERS                                                                   */
        /*************************************************************************************/
        
        private void ContainerOfferContent_OnClick(object sender, System.EventArgs e) =>
                _offerSelectedCommand.ExecuteAsync(null).ConfigureAwait(false);
    }
}
