/*
 * Feeds a RecyclerView with checklist display data of two kinds, propositions and messages.
 * UpdateData replaces the whole list and tags each item with a view type. GetItemViewType hands
 * that tag to the RecyclerView, and OnCreateViewHolder inflates the matching layout for it.
 * OnBindViewHolder then casts the item at that position to the type its holder expects; since the
 * tag and the holder class always agree, those casts hold.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Cards;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Midlife.Droid.Views.Checklist
{
    public class ChecklistRecyclerViewAdapter : RecyclerView.Adapter
    {
        private readonly Context _context;
        /// <summary>
        /// Each entry pairs an item with the view type chosen for it in GetTypedData, and the list
        /// order is the display order.
        /// </summary>
        private readonly IList<Tuple<ViewType, BaseDisplayData>> _typedDisplayData =
            new List<Tuple<ViewType, BaseDisplayData>>();

        public ChecklistRecyclerViewAdapter(Context context)
        {
            _context = context;
        }

        public override int ItemCount => _typedDisplayData.Count;

        /// <summary>
        /// The enum's int value is the key RecyclerView uses to pick and reuse holders: 0 for Card
        /// and 1 for Message.
        /// </summary>
        public override int GetItemViewType(int position) => (int)_typedDisplayData[position].Item1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is DisplayDataMessageViewHolder messageHolder)
            {
                messageHolder.BindViewHolder((MessageDisplayData)_typedDisplayData[position].Item2);
                return;
            }

            if (holder is DisplayDataPropositionViewHolder propositionHolder)
            {
                propositionHolder.BindViewHolder((PropositionDisplayData)_typedDisplayData[position].Item2);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch ((ViewType)viewType)
            {
                case ViewType.Card:
                    return new DisplayDataPropositionViewHolder(LayoutInflater.From(_context)
                        .Inflate(Resource.Layout.checklist_holder_proposition, parent, false), _context);
                
                case ViewType.Message:
                    return new DisplayDataMessageViewHolder(LayoutInflater.From(_context)
                        .Inflate(Resource.Layout.checklist_holder_message, parent, false));
                
                default:
                    // This is reached only for an int outside the two enum values, which
                    // GetItemViewType never returns.
                    throw new ArgumentException($"Unhandled view type: {viewType}");
            }
        }

        public void UpdateData(IList<BaseDisplayData> displayData)
        {
            _typedDisplayData.Clear();
            _typedDisplayData.TryAddRange(GetTypedData(displayData));
            NotifyDataSetChanged();
        }

        private IList<Tuple<ViewType, BaseDisplayData>> GetTypedData(IList<BaseDisplayData> displayData)
        {
            var typedTuple = new List<Tuple<ViewType, BaseDisplayData>>();
            foreach (var item in displayData)
            {
                // Items of any other type are dropped, so the adapter may show fewer rows than it
                // was given. An item that passes both tests becomes a Card, because that test runs
                // first.
                if (item is PropositionDisplayData)
                    typedTuple.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.Card, item));
                else if (item is MessageDisplayData)
                    typedTuple.Add(new Tuple<ViewType, BaseDisplayData>(ViewType.Message, item));
            }

            return typedTuple;
        }

        private enum ViewType
        {
            Card,
            Message
        }
    }
}
