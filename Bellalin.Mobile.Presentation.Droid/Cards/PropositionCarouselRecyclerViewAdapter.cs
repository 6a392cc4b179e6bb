/*
 * Feeds proposition items to a horizontal carousel. Each row is inflated from one layout, sized by
 * the base class from the parent width, and has its horizontal margins cleared. Replacing
 * DisplayData refreshes the whole list.
 */
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Presentation.Droid.Carousel;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using System.Collections.Generic;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using ViewGroup = Android.Views.ViewGroup;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    public class PropositionCarouselRecyclerViewAdapter : BaseHorizontalListResizingRecyclerViewAdapter
    {
        private IList<PropositionDisplayData> _displayData;
        private readonly Context _context;

        /// <summary>
        /// The count is read from the current DisplayData list, so it follows whatever list was
        /// last assigned.
        /// </summary>
        public override int ItemCount => DisplayData.Count;

        public IList<PropositionDisplayData> DisplayData
        {
            get => _displayData;
            // Every assignment, including the one in the constructor, calls NotifyDataSetChanged,
            // so the carousel redraws all items rather than individual changes.
            set
            {
                _displayData = value;
                NotifyDataSetChanged();
            }
        }

        public PropositionCarouselRecyclerViewAdapter(int parentWidth, Context context, IList<PropositionDisplayData> displayData) : base(parentWidth)
        {
            _context = context;
            // Assigned through the property, so the adapter is notified from the start.
            DisplayData = displayData;
        }

        /// <summary>
        /// Every holder is created by OnCreateViewHolder below, so the cast to
        /// DisplayDataPropositionViewHolder holds for each position.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((DisplayDataPropositionViewHolder)holder).BindViewHolder(DisplayData[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Passing false for attachToRoot leaves attaching the view to the RecyclerView; the
            // parent is still used to resolve layout parameters.
            var view = LayoutInflater.From(_context).Inflate(Resource.Layout.display_data_proposition_view, parent, false);
            // Sizing is applied once when the view is created, so later binds reuse the same size.
            ResizeView(view);
            if (view.LayoutParameters is RecyclerView.LayoutParams layoutParams)
            {
                // Start and end margins are set to zero after resizing, so the carousel's item
                // spacing comes only from the sized view.
                layoutParams.MarginEnd = layoutParams.MarginStart = 0;
            }
            // viewType is ignored because every item uses the same proposition layout.
            return new DisplayDataPropositionViewHolder(view,_context);
        }
    }
}
