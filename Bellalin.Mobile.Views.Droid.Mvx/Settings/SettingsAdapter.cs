/*
 * Feeds the settings list to a RecyclerView by flattening the settings items into a list of (view
 * type, payload) pairs, one pair per row. GetItemViewType reports each pair's type,
 * OnCreateViewHolder turns that type into a divider, text-with-action or footer holder, and
 * OnBindViewHolder hands the matching payload to that holder. Taps on text rows go to the action
 * given at construction. UpdateItems rebuilds the pairs in place and has the RecyclerView redraw
 * all rows.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.ViewModels.Mvx.Settings;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Views.Droid.Mvx.Settings
{
    public class SettingsAdapter : RecyclerView.Adapter
    {
        private readonly Context _context;
        private readonly Action<BaseSettingsItem> _tapAction;
        private readonly IElementViewHolderFactory _elementViewHolderFactory;

        public override int ItemCount => TypedItems.Count;

        /// <summary>
        /// Payload type follows Item1: ElementDividerViewModel for Divider, BaseSettingsItem for
        /// TextWithActionItem and string for Footer, and OnBindViewHolder casts on that basis.
        /// </summary>
        public IList<Tuple<ElementViewType, object>> TypedItems { get; private set; }

        public SettingsAdapter(Context context, IList<BaseSettingsItem> settingsItems, Action<BaseSettingsItem> tapAction, IElementViewHolderFactory elementViewHolderFactory, string footerMessage = null)
        {
            _context = context;
            _tapAction = tapAction;
            _elementViewHolderFactory = elementViewHolderFactory;

            TypedItems = new List<Tuple<ElementViewType, object>>();

            CreateTypedList(settingsItems, footerMessage);
        }

        /// <summary>
        /// The enum value is passed on as the int view type and cast back in OnCreateViewHolder, so
        /// both sides must agree on ElementViewType.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var item = TypedItems[position];

            // Return type of item for calculation
            return (int)item.Item1;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Dispatch is on the holder's runtime type, which OnCreateViewHolder chose from the
            // same row's view type, so the cast of Item2 matches the payload stored for that row.
            switch (holder)
            {
                case ElementDividerViewHolder dividerViewHolder:
                    _elementViewHolderFactory.Bind(dividerViewHolder, (ElementDividerViewModel)TypedItems[position].Item2);
                    break;

                case TextWithActionItemViewHolder textWithActionItemViewHolder:
                    textWithActionItemViewHolder.BindViewHolder((BaseSettingsItem)TypedItems[position].Item2);
                    break;

                case ItemFooterViewHolder itemFooterViewHolder:
                    itemFooterViewHolder.BindViewHolder((string)TypedItems[position].Item2);
                    break;

                default:
                    throw new ArgumentException("Unexpected view holder type");
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewHolder;

            switch ((ElementViewType)viewType)
            {
                case ElementViewType.Divider:
                    viewHolder = _elementViewHolderFactory.Create(ElementViewType.Divider, parent, _context);
                    break;

                case ElementViewType.TextWithActionItem:
                    // attachToRoot is false because the RecyclerView attaches row views itself;
                    // parent is still passed so the row's layout params are resolved against it.
                    var textWithActionItemView = LayoutInflater.From(_context).Inflate(Resource.Layout.text_with_action_item, parent, false);
                    viewHolder = new TextWithActionItemViewHolder(textWithActionItemView, OnItemTapped);
                    break;

                case ElementViewType.Footer:
                    var footerView = LayoutInflater.From(_context).Inflate(Resource.Layout.settings_footer_item, parent, false);
                    viewHolder = new ItemFooterViewHolder(footerView);
                    break;

                default: throw new ArgumentException("Unexpected view type");
            }

            return viewHolder;
        }

        public void UpdateItems(IList<BaseSettingsItem> settingsItems, string footerMessage = null)
        {
            // Rebuilding the list does not refresh the screen on its own; NotifyDataSetChanged
            // makes the RecyclerView rebind every row.
            CreateTypedList(settingsItems, footerMessage);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// For n settings items the list holds 2n + 1 rows plus an optional footer: with two items
        /// and a footer message it is Divider, Text, Divider, Text, Divider, Footer, six rows. With
        /// no items only the bottom divider, and the footer if any, remain.
        /// </summary>
        private void CreateTypedList(IList<BaseSettingsItem> settingsItems, string footerMessage = null)
        {
            var itemList = new List<Tuple<ElementViewType, object>>();

            if (settingsItems.IsNotNullOrEmpty())
            {
                foreach (BaseSettingsItem dataItem in settingsItems)
                {
                    itemList.Add(new Tuple<ElementViewType, object>(ElementViewType.Divider, new ElementDividerViewModel()));
                    itemList.Add(new Tuple<ElementViewType, object>(ElementViewType.TextWithActionItem, dataItem));
                }
            }

            // Add divider item on bottom
            itemList.Add(new Tuple<ElementViewType, object>(ElementViewType.Divider, new ElementDividerViewModel()));

            if (footerMessage.IsNotNullOrEmpty())
            {
                itemList.Add(new Tuple<ElementViewType, object>(ElementViewType.Footer, footerMessage));
            }

            // Reset item list
            TypedItems.Clear();
            // Clearing and refilling the same list instance, rather than assigning a new one,
            // means any code holding the TypedItems reference sees the new rows.
            TypedItems.TryAddRange(itemList);
        }

        private void OnItemTapped(BaseSettingsItem settingsItem)
        {
            // With a null tap action, taps are ignored.
            _tapAction?.Invoke(settingsItem);
        }
    }
}
