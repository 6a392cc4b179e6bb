/*
 * Shows a horizontally scrolling carousel of propositions, reusing the shared carousel holder and
 * only choosing the adapter for PropositionDisplayData items.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Carousel;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class DisplayDataPropositionCarouselViewHolder : BaseCarouselRecyclerViewHolder<PropositionCarouselDisplayData, PropositionDisplayData>
    {
        public DisplayDataPropositionCarouselViewHolder(View view, Context context, int parentWidth)
            : base(view, context, parentWidth)
        {
        }

        /// <summary>
        /// Unlike the offer and promo carousel holders, this adapter also receives the holder's
        /// Context.
        /// </summary>
        protected override BaseHorizontalListResizingRecyclerViewAdapter GetAdapter(int parentWidth, IList<PropositionDisplayData> childDisplayData) =>
                new PropositionCarouselRecyclerViewAdapter(parentWidth, Context, childDisplayData);
    }
}
