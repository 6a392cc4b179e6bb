/*
 * Adapter for single product offer cards. Items flagged IsLoading get a loading card and all
 * others get a content card, and each card is resized when it is created. Only content holders are
 * bound to their item.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.ViewModels.DisplayData;
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Droid.Carousel
{
    public class SingleProductOfferViewAdapter : BaseHorizontalListResizingRecyclerViewAdapter
    {
        private IList<SingleProductOfferDisplayData> _data;

        public override int ItemCount => Data.Count;

        public IList<SingleProductOfferDisplayData> Data
        {
            get => _data;
            set
            {
                _data = value;
                // Setting Data, which the constructor also does, redraws the whole list.
                NotifyDataSetChanged();
            }
        }

        public SingleProductOfferViewAdapter(int parentWidth, IList<SingleProductOfferDisplayData> displayData)
            : base(parentWidth)
        {
            Data = displayData;
        }

        /// <summary>
        /// Loading holders fail the cast to the content holder, so nothing is bound to them.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as SingleProductOfferContentViewHolder)?.Bind(Data[position]);
        }

        /// <summary>
        /// 1 marks a loading item and 0 a content item, and OnCreateViewHolder branches on the same
        /// values.
        /// </summary>
        public override int GetItemViewType(int position) => Data[position].IsLoading ? 1 : 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == 1)
            {
                // Inflated with no parent root, the view has no layout params yet, so ResizeView
                // creates them with MatchParent height and the computed width.
                var loadingView = LayoutInflater.FromContext(parent.Context)
                    .Inflate(Resource.Layout.single_product_offer_loading_card_view, null);
                ResizeView(loadingView);
                return new SingleProductOfferLoadingViewHolder(loadingView);
            }

            var cardView = LayoutInflater.FromContext(parent.Context)
                .Inflate(Resource.Layout.single_product_offer_card_view, null);
            ResizeView(cardView);
            return new SingleProductOfferContentViewHolder(cardView);
        }
    }
}
