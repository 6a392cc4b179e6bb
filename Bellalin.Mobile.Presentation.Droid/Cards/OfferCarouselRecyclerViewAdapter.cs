/*
 * Adapter for the offer carousel: it holds the list of offers, inflates one offer tile per item
 * and resizes it through the base class, and binds each tile to its offer's RecommendedOffer.
 */
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Carousel;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class OfferCarouselRecyclerViewAdapter : BaseHorizontalListResizingRecyclerViewAdapter
    {
        private IList<OfferDisplayData> _offers;

        public override int ItemCount => Offers.Count;

        public IList<OfferDisplayData> Offers
        {
            get => _offers;
            // Assigning a new list makes the RecyclerView redraw all items, so setting Offers is
            // the way to refresh the carousel; the constructor goes through the same setter.
            set
            {
                _offers = value;
                NotifyDataSetChanged();
            }
        }
        
        public OfferCarouselRecyclerViewAdapter(int parentWidth, IList<OfferDisplayData> displayData) : base(parentWidth)
        {
            Offers = displayData;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders of any other type are skipped without being bound.
            if (holder is DisplayDataOfferTemplateViewHolder viewHolder)
            {
                viewHolder.BindViewHolder(Offers[position].RecommendedOffer);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.display_data_offer_template_view, null);
            
            ResizeView(view);
            
            return new DisplayDataOfferTemplateViewHolder(view, parent.Context);
        }
    }
}
