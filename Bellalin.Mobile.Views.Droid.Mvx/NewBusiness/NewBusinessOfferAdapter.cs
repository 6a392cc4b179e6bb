/*
 * Feeds a RecyclerView with a list of recommended offers, with an optional single header row in
 * front of them. GetItemViewType reports the header type only for position 0, and only when header
 * data exists. OnCreateViewHolder inflates the layout that matches the type. OnBindViewHolder
 * chooses what to bind by the holder's class and shifts offer positions down by one to step past
 * the header.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness;

namespace Bellalin.Mobile.Views.Droid.Mvx.NewBusiness
{
    public class NewBusinessOfferAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View type codes returned by GetItemViewType and checked in OnCreateViewHolder; any type
        /// other than Header gets an offer holder.
        /// </summary>
        private const int Header = 0;
        private const int Offer = 1;

        private readonly IList<RecommendedOffer> _offers;
        private readonly NewBusinessOfferHeaderDisplayData _headerDisplayData;
        private readonly Context _context;

        /// <summary>
        /// The count is the number of offers, plus one row for the header when header data is given.
        /// </summary>
        public override int ItemCount => _offers.Count + (_headerDisplayData != null ? 1 : 0);

        /// <summary>
        /// Example with header data and three offers: position 0 is Header and positions 1 to 3 are
        /// Offer; with no header data every position is Offer.
        /// </summary>
        public override int GetItemViewType(int position) => _headerDisplayData != null && position == 0 ? Header : Offer;

        public NewBusinessOfferAdapter(IList<RecommendedOffer> offers, Context context, NewBusinessOfferHeaderDisplayData headerDisplayData = null)
        {
            _offers = offers;
            _context = context;
            _headerDisplayData = headerDisplayData;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is DisplayDataOfferTemplateViewHolder offerTemplateViewHolder)
            {
                // Subtracts one when a header takes row 0, so with a header position 2 binds
                // _offers[1], and without one it binds _offers[2].
                offerTemplateViewHolder.BindViewHolder(_offers[_headerDisplayData != null ? position - 1 : position]);
            }
            else if (holder is DisplayDataOfferHeaderViewHolder offerHeaderViewHolder)
            {
                offerHeaderViewHolder.BindViewHolder(_headerDisplayData);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewHolder; 

            if (viewType == Header)
            {
                var view = LayoutInflater.From(_context)?.Inflate(Resource.Layout.display_data_offer_header_view, parent, false);
                viewHolder = new DisplayDataOfferHeaderViewHolder(view);
            }
            else
            {
                var view = LayoutInflater.From(_context)?.Inflate(Resource.Layout.display_data_offer_template_view, parent, false);
                viewHolder = new DisplayDataOfferTemplateViewHolder(view, _context);
            }

            return viewHolder;
        }
    }
}
