/*
 * Turns a status view model and an information view model into one flat, ordered list of view-type
 * and data pairs, and serves it to a RecyclerView. The list is built once in the constructor and
 * never changes. GetItemViewType returns a pair's key, and OnCreateViewHolder inflates the
 * matching layout and holder. OnBindViewHolder then picks a bind method by the holder's runtime
 * type and casts the pair's value. The key chosen while building the list, the holder created for
 * that key and the cast in its bind method must all agree, or binding throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;
using Bellalin.Mobile.Presentation.Droid.Details.Information;
using Bellalin.Mobile.Presentation.Droid.Details.Status;

namespace Bellalin.Mobile.Presentation.Droid.Details
{
    public class DetailsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// These integers are the view types RecyclerView passes back to OnCreateViewHolder, so the
        /// values must stay distinct and each needs a case there; an unhandled value throws
        /// ArgumentException.
        /// </summary>
        protected enum ViewType
        {
            Divider = 1,
            DefaultSectionHeader = 2,
            MotorSectionHeader = 3,
            HomeSectionHeader = 4,
            ContactUs = 5,
            Item = 6,
            ItemTwoTitlesTwoValues = 7,
            ClickableSection = 8,
            Status = 9,
            CallToActionFooter = 10,
            ClickableInformation = 11,
            ClickableInformationWithLink = 12,
            DetailsInformationExpandableText = 13,
        }

        /// <summary>
        /// Keyed by the exact holder class, because lookup uses GetType. A subclass of a registered
        /// holder would find no entry and its row would stay unbound. Each of the 13 holder classes
        /// created in OnCreateViewHolder has an entry here.
        /// </summary>
        private readonly IDictionary<Type, Action<RecyclerView.ViewHolder, object, int>> _bindActions;
        /// <summary>
        /// The value's type depends on the key. Divider holds a bool, and DefaultSectionHeader
        /// holds the title string. Motor and Home headers hold the header view model, and
        /// ClickableSection holds the section view model. The Item, ItemTwoTitlesTwoValues,
        /// ClickableInformation, ClickableInformationWithLink and DetailsInformationExpandableText
        /// rows hold an item view model. ContactUs, Status and CallToActionFooter hold their own
        /// view models.
        /// </summary>
        private readonly IList<KeyValuePair<ViewType, object>> _viewList;
        private readonly Context _context;

        public override int ItemCount => _viewList.Count;

        public DetailsAdapter(Context context,
            DetailsStatusViewModel statusViewModel,
            DetailsInformationViewModel informationViewModel)
        {
            // One entry is an instance method that captures this adapter, so it can pass
            // NotifyItemChanged to its holder.
            _bindActions = new Dictionary<Type, Action<RecyclerView.ViewHolder, object, int>>
            {
                {typeof(DetailsDividerViewHolder), BindDividerViewHolder},
                {typeof(DetailsInformationSectionHeaderViewHolder), BindSectionHeaderViewHolder},
                {typeof(DetailsInformationSectionMotorHeaderViewHolder), BindMotorSectionHeaderViewHolder},
                {typeof(DetailsInformationSectionHomeHeaderViewHolder), BindHomeSectionHeaderViewHolder},
                {typeof(DetailsInformationContactUsViewHolder), BindContactUsViewHolder},
                {typeof(DetailsInformationItemViewHolder), BindItemViewHolder},
                {typeof(DetailsInformationItemTwoTitlesTwoValuesViewHolder), BindItemTwoTitlesTwoValuesViewHolder},
                {typeof(DetailsInformationItemWithLinkViewHolder), BindItemWithLinkViewHolder},
                {typeof(DetailsInformationClickableSectionViewHolder), BindClickableSectionViewHolder},
                {typeof(DetailsStatusViewHolder), BindStatusViewHolder},
                {typeof(DetailsInformationCallToActionFooterViewHolder), BindCallToActionFooterViewHolder},
                {typeof(DetailsInformationClickableDetailSectionViewHolder), BindClickableInformationViewHolder},
                {typeof(DetailsInformationExpandableTextViewHolder), BindDetailsInformationExpandableTextViewHolder},
            };
            _context = context;
            // informationViewModel and its Sections are dereferenced here, so neither may be null.
            // statusViewModel, ContactUsViewModel and Footer may be null. CreateViewList is
            // virtual and runs during construction, so an override runs before any derived
            // constructor body.
            _viewList = CreateViewList(statusViewModel,
                informationViewModel.ContactUsViewModel, informationViewModel.Sections, informationViewModel.Footer);
        }

        public override int GetItemViewType(int position) => (int) _viewList[position].Key;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each layout is inflated with the parent but not attached to it. The parent supplies
            // layout parameters, and RecyclerView attaches the view itself.
            var inflater = LayoutInflater.From(_context);
            switch (((ViewType) viewType))
            {
                case ViewType.Divider:
                    var detailsInformationDividerView = inflater.Inflate(
                        Resource.Layout.details_information_divider,
                        parent,
                        false);
                    return new DetailsDividerViewHolder(detailsInformationDividerView);
                case ViewType.DefaultSectionHeader:
                    var sectionHeaderView = inflater.Inflate(
                        Resource.Layout.details_information_section_header,
                        parent,
                        false);
                    return new DetailsInformationSectionHeaderViewHolder(sectionHeaderView);
                case ViewType.MotorSectionHeader:
                    var motorSectionHeaderView = inflater.Inflate(
                        Resource.Layout.details_information_motor_section_header,
                        parent,
                        false);
                    return new DetailsInformationSectionMotorHeaderViewHolder(
                        motorSectionHeaderView,
                        _context);
                case ViewType.HomeSectionHeader:
                    var homeSectionHeaderView = inflater.Inflate(
                        Resource.Layout.details_information_home_section_header,
                        parent,
                        false);
                    return new DetailsInformationSectionHomeHeaderViewHolder(
                        homeSectionHeaderView,
                        _context);
                case ViewType.ContactUs:
                    var detailsInformationContactUsView = inflater.Inflate(
                        Resource.Layout.details_information_contact_us_view,
                        parent,
                        false);
                    return new DetailsInformationContactUsViewHolder(
                        detailsInformationContactUsView);
                case ViewType.Item:
                    var detailsInformationItemView = inflater.Inflate(
                        Resource.Layout.details_information_item,
                        parent,
                        false);
                    return new DetailsInformationItemViewHolder(detailsInformationItemView, _context);
                case ViewType.ItemTwoTitlesTwoValues:
                    var detailsInformationTwoTitlesTwoValuesView = inflater.Inflate(
                        Resource.Layout.details_information_item_two_titles_two_values,
                        parent,
                        false);
                    return new DetailsInformationItemTwoTitlesTwoValuesViewHolder(
                        detailsInformationTwoTitlesTwoValuesView,
                        _context);
                case ViewType.ClickableInformation:
                    var detailsInformationItemClickableSectionView = inflater.Inflate(
                        Resource.Layout.details_information_clickable_item,
                        parent,
                        false);
                    return new DetailsInformationClickableDetailSectionViewHolder(
                        detailsInformationItemClickableSectionView,
                        _context);
                case ViewType.ClickableInformationWithLink:
                    var detailsInformationWithLinkSectionView = inflater.Inflate(
                        Resource.Layout.details_information_item_with_link,
                        parent,
                        false);
                    return new DetailsInformationItemWithLinkViewHolder(detailsInformationWithLinkSectionView);
                case ViewType.ClickableSection:
                    var detailsInformationClickableSectionView = inflater.Inflate(
                        Resource.Layout.details_information_clickable_section,
                        parent,
                        false);
                    return new DetailsInformationClickableSectionViewHolder(
                        detailsInformationClickableSectionView);
                case ViewType.Status:
                    var detailsStatusView = inflater.Inflate(
                        Resource.Layout.details_status,
                        parent,
                        false);
                    return new DetailsStatusViewHolder(detailsStatusView, _context);
                case ViewType.CallToActionFooter:
                    var callToActionFooterView = inflater.Inflate(
                        Resource.Layout.details_information_call_to_action_footer,
                        parent,
                        false);
                    return new DetailsInformationCallToActionFooterViewHolder(callToActionFooterView,
                        _context);
                case ViewType.DetailsInformationExpandableText:
                    var expandableSubtextView = inflater.Inflate(
                        Resource.Layout.details_information_expandable_text_view,
                        parent,
                        false);
                    return new DetailsInformationExpandableTextViewHolder(expandableSubtextView);
                default:
                    // Reached only for an integer that matches no ViewType member, since every
                    // declared member has a case above.
                    throw new ArgumentException("Unexpected view type encountered");
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A holder type with no entry is left unbound without any error. The row's position
            // selects the data that the bind method casts.
            if (_bindActions.TryGetValue(holder.GetType(), out var bindAction))
            {
                bindAction(holder, _viewList[position].Value, position);
            }
        }

        /// <summary>
        /// Builds the rows in a fixed order: contact us, status, the sections, a divider if the
        /// list does not already end with one, then the footer. For example, take no contact us, a
        /// status, and one Information section with a default header "Cover" and two plain items,
        /// plus a footer. That gives Status, DefaultSectionHeader "Cover", Item, Item,
        /// Divider(true), CallToActionFooter. Derived adapters can override this to change the
        /// rows.
        /// </summary>
        protected virtual IList<KeyValuePair<ViewType, object>> CreateViewList(
            DetailsStatusViewModel statusViewModel,
            DetailsInformationContactUsViewModel contactUsViewModel,
            IList<DetailsInformationSectionViewModel> sections,
            DetailsInformationCallToActionFooterViewModel footerViewModel)
        {
            var viewList = new List<KeyValuePair<ViewType, object>>();

            // Add top section
            if (contactUsViewModel is not null)
            {
                viewList.Add(
                    new KeyValuePair<ViewType, object>(ViewType.ContactUs, contactUsViewModel));
            }
            if (statusViewModel is not null)
            {
                viewList.Add(
                    new KeyValuePair<ViewType, object>(ViewType.Status, statusViewModel));
            }

            // Add details information sections
            foreach (var section in sections)
            {
                switch (section.SectionType)
                {
                    // Information and Url sections expand into several rows ending in a divider.
                    // Every other section type becomes a single clickable row with no divider
                    // after it.
                    case DetailsInformationSectionType.Information or DetailsInformationSectionType.Url:
                        viewList.AddRange(FlattenInformationSection(section));
                        break;

                    default:
                        viewList.Add(new KeyValuePair<ViewType, object>(ViewType.ClickableSection, section));
                        break;
                }
            }

            // Add divider if missing
            if (viewList.LastOrDefault().Key is not ViewType.Divider)
            {
                viewList.Add(new KeyValuePair<ViewType, object>(ViewType.Divider, false));
            }

            // Add footer
            if (footerViewModel is not null)
            {
                viewList.Add(
                    new KeyValuePair<ViewType, object>(ViewType.CallToActionFooter, footerViewModel));
            }
            return viewList;
        }

        /// <summary>
        /// Returns the header row, then the item rows or one clickable row, then a Divider(true). A
        /// Url section gets no header, so it becomes just ClickableSection plus Divider(true). A
        /// section with a null Header also starts directly with its items.
        /// </summary>
        private static IList<KeyValuePair<ViewType, object>> FlattenInformationSection(DetailsInformationSectionViewModel section)
        {
            var flattenedViewList = new List<KeyValuePair<ViewType, object>>();

            // Add section header
            if (section.Header is not null && section.SectionType != DetailsInformationSectionType.Url)
            {
                switch (section.Header.HeaderType)
                {
                    case DetailsInformationSectionHeaderType.Motor:
                        flattenedViewList.Add(
                            new KeyValuePair<ViewType, object>(ViewType.MotorSectionHeader, section.Header));
                        break;

                    case DetailsInformationSectionHeaderType.Home:
                        flattenedViewList.Add(
                            new KeyValuePair<ViewType, object>(ViewType.HomeSectionHeader, section.Header));
                        break;

                    // Only the title string is stored for other header types, matching the string
                    // cast in BindSectionHeaderViewHolder.
                    default:
                        flattenedViewList.Add(
                            new KeyValuePair<ViewType, object>(ViewType.DefaultSectionHeader, section.Header.Title));
                        break;
                }
            }

            // Add section items
            switch (section.SectionType)
            {
                case DetailsInformationSectionType.Information:
                    flattenedViewList.AddRange(section.InformationItems.Select(viewModel =>
                    {
                        // Item types not listed here fall back to the plain Item row.
                        var viewType = viewModel.ItemType switch
                        {
                            DetailsInformationItemType.ExpandableText => ViewType.DetailsInformationExpandableText,
                            DetailsInformationItemType.TwoTitlesTwoValues => ViewType.ItemTwoTitlesTwoValues,
                            DetailsInformationItemType.ClickableInformationSection => ViewType.ClickableInformation,
                            DetailsInformationItemType.ClickableInformationWithLink =>
                            ViewType.ClickableInformationWithLink,
                            _ => ViewType.Item
                        };
                        return new KeyValuePair<ViewType, object>(viewType, viewModel);
                    }));
                    break;

                case DetailsInformationSectionType.Url:
                    flattenedViewList.Add(new KeyValuePair<ViewType, object>(ViewType.ClickableSection, section));
                    break;
            }

            // Add divider
            flattenedViewList.Add(new KeyValuePair<ViewType, object>(ViewType.Divider, true));

            return flattenedViewList;
        }

        /// <summary>
        /// The static bind methods ignore position and only cast the holder and data to the types
        /// their view type implies.
        /// </summary>
        private static void BindDividerViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsDividerViewHolder) viewHolder).BindViewHolder((bool) dataItem);
        }

        private static void BindSectionHeaderViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsInformationSectionHeaderViewHolder) viewHolder).BindViewHolder((string) dataItem);
        }

        private static void BindMotorSectionHeaderViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem,
            int position)
        {
            ((DetailsInformationSectionMotorHeaderViewHolder) viewHolder).BindViewHolder((DetailsInformationSectionHeaderViewModel) dataItem);
        }

        private static void BindHomeSectionHeaderViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsInformationSectionHomeHeaderViewHolder) viewHolder).BindViewHolder((DetailsInformationSectionHeaderViewModel) dataItem);
        }

        private static void BindContactUsViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsInformationContactUsViewHolder) viewHolder).BindViewHolder((DetailsInformationContactUsViewModel) dataItem);
        }

        private static void BindItemViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsInformationItemViewHolder) viewHolder).BindViewHolder((DetailsInformationItemViewModel) dataItem);
        }

        private static void BindItemTwoTitlesTwoValuesViewHolder(RecyclerView.ViewHolder viewHolder,
            object dataItem, int position)
        {
            ((DetailsInformationItemTwoTitlesTwoValuesViewHolder) viewHolder).BindViewHolder((DetailsInformationItemViewModel) dataItem);
        }

        private static void BindItemWithLinkViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsInformationItemWithLinkViewHolder) viewHolder).BindViewHolder((DetailsInformationItemViewModel) dataItem);
        }

        private static void BindClickableSectionViewHolder(RecyclerView.ViewHolder viewHolder, 
            object dataItem, int position)
        {
            ((DetailsInformationClickableSectionViewHolder) viewHolder).BindViewHolder((DetailsInformationSectionViewModel) dataItem);
        }

        private static void BindClickableInformationViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsInformationClickableDetailSectionViewHolder) viewHolder).BindViewHolder((DetailsInformationItemViewModel) dataItem);
        }

        private static void BindStatusViewHolder(RecyclerView.ViewHolder viewHolder, object dataItem, int position)
        {
            ((DetailsStatusViewHolder) viewHolder).BindViewHolder((DetailsStatusViewModel) dataItem);
        }

        private static void BindCallToActionFooterViewHolder(RecyclerView.ViewHolder viewHolder, 
            object dataItem, int position)
        {
            ((DetailsInformationCallToActionFooterViewHolder) viewHolder).BindViewHolder((DetailsInformationCallToActionFooterViewModel) dataItem);
        }

        /// <summary>
        /// This is an instance method because it hands the holder this adapter's NotifyItemChanged
        /// along with the row's position, giving the holder a way to ask for its own row to be
        /// rebound. The position stays valid because the list never changes.
        /// </summary>
        private void BindDetailsInformationExpandableTextViewHolder(RecyclerView.ViewHolder viewHolder,
            object dataItem, int position)
        {
            ((DetailsInformationExpandableTextViewHolder)viewHolder).BindViewHolder(
                (DetailsInformationItemViewModel)dataItem, NotifyItemChanged, position);
        }
    }
}
