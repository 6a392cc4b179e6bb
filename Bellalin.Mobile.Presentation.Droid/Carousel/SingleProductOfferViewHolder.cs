/*
 * Holders for offer cards. The content holder looks up its child views once. Each Bind fills them
 * from a display data item, starts the background image load, rewires the card's click and keeps
 * the item, so a tap runs that item's tapped command. The loading holder only wraps its view.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData;
using System;

namespace Bellalin.Mobile.Presentation.Droid.Carousel
{
    public class SingleProductOfferContentViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _labelTitle;
        private readonly TextView _labelDescription;
        private readonly TextView _labelViewMore;
        private readonly ImageView _imageBackground;
        private readonly CardView _singleProductOfferCard;
        private SingleProductOfferDisplayData _displayData;

        public SingleProductOfferContentViewHolder(View itemView) : base(itemView)
        {
            _labelTitle = itemView.FindViewById<TextView>(Resource.Id.LabelTitle);
            _labelDescription = itemView.FindViewById<TextView>(Resource.Id.LabelDescription);
            _labelViewMore = itemView.FindViewById<TextView>(Resource.Id.LabelViewMore);
            _imageBackground = itemView.FindViewById<ImageView>(Resource.Id.ImageBackground);
            _singleProductOfferCard = itemView.FindViewById<CardView>(Resource.Id.CardSingleProductOffer);
        }

        public void Bind(SingleProductOfferDisplayData displayData)
        {
            // The loading drawable replaces any image left from a previous item before LoadImage
            // is called with the new URL.
            _imageBackground.SetImageResource(Resource.Drawable.single_product_offer_loading);
            _labelTitle.Text = displayData.Headline;
            _labelDescription.Text = displayData.Summary;
            _labelViewMore.Text = displayData.ButtonText;
            _imageBackground.LoadImage(displayData.ImageUrl);
            // Holders are rebound as they are recycled, so removing the handler before adding it
            // keeps one subscription per card.
            _singleProductOfferCard.Click -= SingleProductOffer_Click;
            _singleProductOfferCard.Click += SingleProductOffer_Click;
            // Non-loading data without a headline hides "view more"; any other data shows it
            // again on a later bind.
            if (!displayData.IsLoading && displayData.Headline.IsNullOrEmpty())
            {
                _labelViewMore.Visibility = ViewStates.Invisible;
            }
            else
            {
                _labelViewMore.Visibility = ViewStates.Visible;
            }

            // Kept for the click handler, which always uses the item bound last.
            _displayData = displayData;
        }

        private void SingleProductOffer_Click(object sender, EventArgs e)
        {
            // A tap does nothing when no item is bound or the item has no command. The command's
            // task is not awaited, so the handler returns at once.
            _displayData?.DisplayDataTappedCommand?.ExecuteAsync().ConfigureAwait(false);
        }
    }

    internal class SingleProductOfferLoadingViewHolder : RecyclerView.ViewHolder
    {
        public SingleProductOfferLoadingViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
