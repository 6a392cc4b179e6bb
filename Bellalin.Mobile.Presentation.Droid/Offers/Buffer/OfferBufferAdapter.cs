/*
 * Renders a heterogeneous list of offer display data in a RecyclerView, choosing a layout and view
 * holder for each item's runtime type. UpdateData turns the incoming items into pairs of a private
 * ViewType key and the item, stores them, and asks the RecyclerView to redraw. The RecyclerView
 * then asks GetItemViewType for each position's key, OnCreateViewHolder inflates the matching
 * layout and holder for a new key, and OnBindViewHolder casts the stored item to the holder's data
 * type. These four places must agree on every mapping; adding a row type means extending the enum,
 * GenerateViewList, OnCreateViewHolder and OnBindViewHolder together.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer;
using AndroidX.RecyclerView.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Offers.Buffer
{
    public class OfferBufferAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Starts empty so ItemCount is zero until UpdateData supplies data; it is replaced
        /// wholesale, never edited in place.
        /// </summary>
        private IList<KeyValuePair<ViewType, BaseDisplayData>> _viewList = new List<KeyValuePair<ViewType, BaseDisplayData>>();
        /// <summary>
        /// Used to obtain the LayoutInflater for every holder and passed to the header holder.
        /// </summary>
        private readonly Context _context;

        public OfferBufferAdapter(Context context)
        {
            _context = context;
        }

        public override int ItemCount => _viewList.Count;

        /// <summary>
        /// Returns the enum's default underlying value, for example 5 for a Header entry, which the
        /// RecyclerView uses to pick or create a holder of that kind.
        /// </summary>
        public override int GetItemViewType(int position) => (int)_viewList[position].Key;

        /// <summary>
        /// Matches on the holder's runtime type, then casts the stored value for that position to
        /// the data type the holder binds. The cast holds because GenerateViewList paired each item
        /// with the key whose holder expects that type; a holder that matches no case is left
        /// unbound.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // For a BufferHeaderDisplayData at position 2, the key is Header, OnCreateViewHolder
            // built a DisplayDataBufferHeaderViewHolder, and the case for that holder casts the
            // value back to BufferHeaderDisplayData.
            switch (holder)
            {
                case DisplayDataBufferBulletViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferBulletDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferClickableSectionViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferClickableSectionDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferCoverOptionViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferCoverOptionDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferDiscountSectionViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferDiscountSectionDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataDividerViewHolder viewHolder:
                    viewHolder.BindViewHolder((DividerDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferHeaderViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferHeaderDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferParagraphWithHeaderViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferParagraphWithHeaderDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferParagraphWithLinkViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferParagraphWithLinkDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferParagraphWithoutHeaderViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferParagraphWithoutHeaderDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferPositiveTickViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferPositiveTickDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferSectionHeaderViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferSectionHeaderDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferTermsAndConditionsViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferTermsAndConditionsDisplayData)_viewList[position].Value);
                    break;

                case DisplayDataBufferUserActionViewHolder viewHolder:
                    viewHolder.BindViewHolder((BufferUserActionDisplayData)_viewList[position].Value);
                    break;
            }
        }

        /// <summary>
        /// Returns null when no inflater is obtained or the view type matches no case; every value
        /// produced by GenerateViewList has a case here.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder item = null;

            if (LayoutInflater.From(_context) is { } inflater)
            {
                // The int came from GetItemViewType, so casting it back gives the same ViewType
                // that GenerateViewList stored.
                switch ((ViewType)viewType)
                {
                    case ViewType.Bullet:
                        // Inflating with the parent but attachToRoot false gives the row the
                        // parent's layout params and leaves attaching it to the RecyclerView.
                        var bulletContent = inflater.Inflate(Resource.Layout.display_data_buffer_bullet_view, parent, false);
                        item = new DisplayDataBufferBulletViewHolder(bulletContent);
                        break;

                    case ViewType.ClickableSection:
                        var clickableSectionContent = inflater.Inflate(Resource.Layout.display_data_buffer_clickable_section_view, parent, false);
                        item = new DisplayDataBufferClickableSectionViewHolder(clickableSectionContent);
                        break;

                    case ViewType.CoverOption:
                        var coverOptionContent = inflater.Inflate(Resource.Layout.display_data_buffer_cover_option_view, parent, false);
                        item = new DisplayDataBufferCoverOptionViewHolder(coverOptionContent);
                        break;

                    case ViewType.DiscountSection:
                        var discountSectionContent = inflater.Inflate(Resource.Layout.display_data_buffer_discount_section_view, parent, false);
                        item = new DisplayDataBufferDiscountSectionViewHolder(discountSectionContent);
                        break;

                    case ViewType.Divider:
                        var dividerContent = inflater.Inflate(Resource.Layout.display_data_buffer_divider_view, parent, false);
                        item = new DisplayDataDividerViewHolder(dividerContent);
                        break;

                    case ViewType.Header:
                        var headerContent = inflater.Inflate(Resource.Layout.display_data_buffer_header_view, parent, false);
                        // The header holder is the only one given the adapter's context as well as
                        // its view.
                        item = new DisplayDataBufferHeaderViewHolder(headerContent, _context);
                        break;

                    case ViewType.ParagraphWithHeader:
                        var paragraphWithHeaderContent = inflater.Inflate(Resource.Layout.display_data_buffer_paragraph_with_header_view, parent, false);
                        item = new DisplayDataBufferParagraphWithHeaderViewHolder(paragraphWithHeaderContent);
                        break;

                    case ViewType.ParagraphWithLink:
                        var paragraphWithLinkContent = inflater.Inflate(Resource.Layout.display_data_buffer_paragraph_with_link_view, parent, false);
                        item = new DisplayDataBufferParagraphWithLinkViewHolder(paragraphWithLinkContent);
                        break;

                    case ViewType.ParagraphWithoutHeader:
                        var paragraphContent = inflater.Inflate(Resource.Layout.display_data_buffer_paragraph_without_header_view, parent, false);
                        item = new DisplayDataBufferParagraphWithoutHeaderViewHolder(paragraphContent);
                        break;

                    case ViewType.PositiveTick:
                        var positiveTickContent = inflater.Inflate(Resource.Layout.display_data_buffer_positive_tick_view, parent, false);
                        item = new DisplayDataBufferPositiveTickViewHolder(positiveTickContent);
                        break;

                    case ViewType.SectionHeader:
                        var sectionHeaderContent = inflater.Inflate(Resource.Layout.display_data_buffer_section_header_view, parent, false);
                        item = new DisplayDataBufferSectionHeaderViewHolder(sectionHeaderContent);
                        break;

                    case ViewType.TermsAndConditions:
                        var termsAndConditionsContent = inflater.Inflate(Resource.Layout.display_data_buffer_terms_and_conditions_view, parent, false);
                        item = new DisplayDataBufferTermsAndConditionsViewHolder(termsAndConditionsContent);
                        break;

                    case ViewType.UserAction:
                        var userActionConetnt = inflater.Inflate(Resource.Layout.display_data_buffer_user_action_view, parent, false);
                        item = new DisplayDataBufferUserActionViewHolder(userActionConetnt);
                        break;
                }
            }

            return item;
        }

        /// <summary>
        /// When IsNotNullOrEmpty reports false, the previously bound list stays and no change
        /// notification is sent, so an empty update does not clear the screen.
        /// </summary>
        public void UpdateData(IList<BaseDisplayData> displayData)
        {
            if (displayData.IsNotNullOrEmpty())
            {
                _viewList = GenerateViewList(displayData);

                // Signals a full data change, so every visible row is rebound even when only some
                // items differ.
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Keeps the input order and tags each item with the key for its runtime type; an item
        /// matching no case is left out, so the result can be shorter than the input. Case order
        /// matters only in that the first matching type pattern wins.
        /// </summary>
        private static IList<KeyValuePair<ViewType, BaseDisplayData>> GenerateViewList(IEnumerable<BaseDisplayData> displayData)
        {
            var returnList = new List<KeyValuePair<ViewType, BaseDisplayData>>();

            foreach (var item in displayData)
            {
                switch (item)
                {
                    case BufferBulletDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.Bullet, item));
                        break;

                    case BufferClickableSectionDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.ClickableSection, item));
                        break;

                    case BufferCoverOptionDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.CoverOption, item));
                        break;

                    case BufferDiscountSectionDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.DiscountSection, item));
                        break;

                    case DividerDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.Divider, item));
                        break;

                    case BufferHeaderDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.Header, item));
                        break;

                    case BufferParagraphWithHeaderDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.ParagraphWithHeader, item));
                        break;

                    case BufferParagraphWithLinkDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.ParagraphWithLink, item));
                        break;

                    case BufferParagraphWithoutHeaderDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.ParagraphWithoutHeader, item));
                        break;

                    case BufferPositiveTickDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.PositiveTick, item));
                        break;

                    case BufferSectionHeaderDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.SectionHeader, item));
                        break;

                    case BufferTermsAndConditionsDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.TermsAndConditions, item));
                        break;

                    case BufferUserActionDisplayData _:
                        returnList.Add(new KeyValuePair<ViewType, BaseDisplayData>(ViewType.UserAction, item));
                        break;
                }
            }
            return returnList;
        }

        /// <summary>
        /// Values run from 0 for Bullet to 12 for UserAction in declaration order; they are used
        /// only inside this adapter as RecyclerView view-type ids.
        /// </summary>
        private enum ViewType
        {
            Bullet,
            ClickableSection,
            CoverOption,
            DiscountSection,
            Divider,
            Header,
            ParagraphWithHeader,
            ParagraphWithLink,
            ParagraphWithoutHeader,
            PositiveTick,
            SectionHeader,
            TermsAndConditions,
            UserAction
        }
    }
}
