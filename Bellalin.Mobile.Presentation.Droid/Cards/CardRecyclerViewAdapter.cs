/*
 * Turns a list of display-data sections into a flat sequence of RecyclerView rows, and creates and
 * binds a view holder for each row. UpdateData walks every section's items and maps each one to an
 * AdapterEntry that holds a view type and its view model. It then replaces the whole entry list
 * and tells the RecyclerView to redraw. GetItemViewType hands each entry's type to RecyclerView,
 * which passes it back to OnCreateViewHolder to pick a layout and holder class. OnBindViewHolder
 * then casts the entry's view model to the type that holder expects. Card view models have their
 * element groups flattened in place while their row type is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Bellalin.Mobile.Presentation.Droid.Cards
{
    /// <summary>
    /// RecyclerView.Adapter implementation for CardDisplayData view models.
    /// </summary>
    public class CardRecyclerViewAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Exact-type matches that skip the card analysis in GetAdapterEntry. The lookup uses
        /// GetType(), so a subclass of one of these types is not found here and falls through to
        /// the card rules.
        /// </summary>
        private static readonly IDictionary<Type, ViewType> ViewTypeLookup = new Dictionary<Type, ViewType>
        {
            {typeof(HeaderWithTitleDisplayData), ViewType.HeaderWithTitle},
            {typeof(HeaderDisplayData), ViewType.Header},
            {typeof(OfferCarouselDisplayData), ViewType.OfferCarousel},
            {typeof(PropositionCarouselDisplayData), ViewType.PropositionCarousel},
            {typeof(WorkplacePromoDisplayData), ViewType.WorkplacePromos}
        };

        private readonly Context _context;
        /// <summary>
        /// Passed only to the three carousel holders, which use it for item sizing and offsets.
        /// </summary>
        private readonly int _parentWidth;

        // We build a list of AdapterEntry objects rather than getting the data directly from the sections, because a single view model - CardDisplayData -
        // gives rise to multiple view holders (a group of label/value cards, and a progress bar, for example).

        public override int ItemCount => _entries?.Count ?? 0;

        /// <summary>
        /// UpdateData replaces this list wholesale rather than editing it, so binding always reads
        /// the list that the last UpdateData built and announced.
        /// </summary>
        private List<AdapterEntry> _entries = new List<AdapterEntry>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context">The context in which the adapter is hosted</param>
        /// <param name="parentWidth">Width of the parent control (Used as sizing and offset calculations for carousels)</param>
        public CardRecyclerViewAdapter(Context context, int parentWidth)
        {
            _context = context;
            _parentWidth = parentWidth;
        }

        /// <summary>
        /// viewType is the int that GetItemViewType produced from the ViewType enum, so each enum
        /// member has a case here, and any other number throws ArgumentException. The three
        /// carousel types inflate the same layout but get different holder classes, each given the
        /// context and the parent width.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.FromContext(_context);

            switch ((ViewType) viewType)
            {
                case ViewType.AnimatedCard:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_animated_card_view, parent, false);
                    return new DisplayDataAnimatedCardViewHolder(view);
                }
                case ViewType.Header:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_header_view, parent, false);
                    return new DisplayDataHeaderViewHolder(view);
                }
                
                case ViewType.HeaderWithTitle:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_header_with_title_view, parent, false);
                    return new DisplayDataHeaderWithTitleViewHolder(view);
                }
                
                case ViewType.Insurance:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_card_view, parent, false);
                    return new DisplayDataTemplateViewHolder(view);
                }
                
                case ViewType.Financial:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_financial_card_view, parent, false);
                    return new DisplayDataTemplateFinancialViewHolder(view);
                }
                
                case ViewType.OfferCarousel:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_carousel_recycler_view, parent, false);
                    return new DisplayDataOfferCarouselViewHolder(view, _context, _parentWidth);
                }

                case ViewType.PlatformAccount:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_platform_account_card_view, parent, false);
                    return new DisplayDataPlatformAccountCardViewHolder(view);
                }
                
                case ViewType.PropositionCarousel:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_carousel_recycler_view, parent, false);
                    return new DisplayDataPropositionCarouselViewHolder(view, _context, _parentWidth);
                }
                    
                case ViewType.Skeleton:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_skeleton_card_view, parent, false);
                    return new DisplayDataSkeletonCardViewHolder(view);
                }

                case ViewType.StaticImageCard:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_static_image_card_view, parent, false);
                    return new DisplayDataStaticImageCardViewHolder(view);
                }
                
                case ViewType.UnsupportedProductsMessage:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_unsupported_products_message_view, parent, false);
                    return new DisplayDataUnsupportedProductsMessageViewHolder(view);
                }

                case ViewType.WorkplacePromos:
                {
                    var view = inflater.Inflate(Resource.Layout.display_data_carousel_recycler_view, parent, false);
                    return new DisplayDataWorkplacePromosCarouselViewHolder(view, _context, _parentWidth);
                }
                
                default:
                    throw new ArgumentException($"Unhandled view type: {viewType}");
            }
        }

        /// <summary>
        /// Dispatches on the holder's runtime class, not on the entry's view type, and casts the
        /// entry's view model to what that holder binds. The first matching case wins, so the
        /// BaseCardDisplayDataTemplateViewHolder case is tried before every case below it. A holder
        /// that matches no case is left as it was inflated.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder; // Some funny behaviour with switch patterns seems to need an intermediate variable
            switch (viewHolder)
            {
                case BaseCardDisplayDataTemplateViewHolder displayDataTemplateViewHolder:
                    displayDataTemplateViewHolder.BindViewHolder((CardDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataAnimatedCardViewHolder animatedCardViewHolder:
                    animatedCardViewHolder.BindViewHolder((CardDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataHeaderViewHolder headerViewHolder:
                    headerViewHolder.BindViewHolder((HeaderDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataHeaderWithTitleViewHolder headerWithTitleViewHolder:
                    headerWithTitleViewHolder.BindViewHolder((HeaderWithTitleDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataOfferCarouselViewHolder offerCarouselViewHolder:
                    offerCarouselViewHolder.BindViewHolder((OfferCarouselDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataPlatformAccountCardViewHolder platformAccountCardViewHolder:
                    platformAccountCardViewHolder.BindViewHolder((CardDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataPropositionCarouselViewHolder propositionCarouselViewHolder:
                    propositionCarouselViewHolder.BindViewHolder((PropositionCarouselDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataStaticImageCardViewHolder staticImageCardViewHolder:
                    staticImageCardViewHolder.BindViewHolder((CardDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataUnsupportedProductsMessageViewHolder unsupportedProductsMessageViewHolder:
                    unsupportedProductsMessageViewHolder.BindViewHolder((CardDisplayData) _entries[position].DisplayData);
                    break;
                case DisplayDataWorkplacePromosCarouselViewHolder workplacePromosCarouselViewHolder:
                    workplacePromosCarouselViewHolder.BindViewHolder((WorkplacePromoDisplayData) _entries[position].DisplayData);
                    break;
            }
        }

        /// <summary>
        /// Casts the enum to int for RecyclerView, which uses it to pool holders and passes it back
        /// to OnCreateViewHolder.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return (int) _entries[position].ViewType;
        }

        /// <summary>
        /// Builds the new entry list before swapping it in, ordered by section and then by item
        /// within each section, so the adapter never exposes a half-built list.
        /// NotifyDataSetChanged makes RecyclerView treat every row as changed. An empty section
        /// list leaves ItemCount at 0.
        /// </summary>
        public void UpdateData(IList<DisplayDataSection> displayDataSections)
        {
            var entries = new List<AdapterEntry>();

            var sections = displayDataSections.ToList();
            foreach (var section in sections)
            {
                entries.AddRange(GetAdapterEntriesForSection(section));
            }

            _entries = entries;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Produces one entry per item, in item order; an empty section contributes nothing.
        /// </summary>
        private IList<AdapterEntry> GetAdapterEntriesForSection(DisplayDataSection displayDataSection)
        {
            var entries = new List<AdapterEntry>();

            foreach (var displayData in displayDataSection.Items)
            {
                entries.Add(GetAdapterEntry(displayData));
            }

            return entries;
        }

        /// <summary>
        /// Chooses a row type in three stages: an exact-type lookup, then a skeleton for anything
        /// that is not a loaded CardDisplayData, then a card type chosen from the card's flattened
        /// elements.
        /// </summary>
        private AdapterEntry GetAdapterEntry(BaseDisplayData displayData)
        {
            var viewModelType = displayData.GetType();
            if (ViewTypeLookup.TryGetValue(viewModelType, out var viewType))
            {
                return new AdapterEntry(viewType, displayData);
            }

            var cardDisplayData = displayData as CardDisplayData;
            // The property pattern fails both for null (a non-card view model after the as cast)
            // and for IsLoading true, so both render as a skeleton placeholder.
            if (cardDisplayData is not {IsLoading: false})
            {
                return new AdapterEntry(ViewType.Skeleton, displayData);
            }

            // Flatten the group structure of the card elements into separate entries
            var elements = FlattenElements(cardDisplayData.Elements);
            // The checks run in priority order and the first hit decides. For example, a card
            // holding both a financial title-value element and a large action with image becomes
            // Financial. Only a call-to-action group flagged IsPlatformAccount selects
            // PlatformAccount; without that flag the checks continue. A card that matches none of
            // them becomes Insurance.
            if (elements.Any(e => e is ElementCardFinancialCallToActionGroupViewModel { IsPlatformAccount: true}))
            {
                viewType = ViewType.PlatformAccount;
            }
            else if (elements.Any(e => e is ElementCardFinancialTitleValueViewModel))
            {
                viewType = ViewType.Financial;
            }
            else if (elements.Any(e => e is ElementLargeActionWithAnimationViewModel))
            {
                viewType = ViewType.AnimatedCard;
            }
            else if (elements.Any(e => e is ElementLargeActionWithImageViewModel))
            {
                viewType = ViewType.StaticImageCard;
            }
            else if (elements.Any(e => e is ElementLargeActionViewModel))
            {
                viewType = ViewType.UnsupportedProductsMessage;
            }
            else
            {
                viewType = ViewType.Insurance;
            }

            // Writes the flattened list back onto the view model so that holders bind the flat
            // list; the view model is changed in place.
            cardDisplayData.Elements = elements;

            return new AdapterEntry(viewType, displayData);
        }

        /// <summary>
        /// Replaces each ElementCardGroupViewModel with its child elements, keeping their order. It
        /// goes only one level deep, so a group nested inside a group stays a group. Example: [A,
        /// Group(B, C), D] becomes [A, B, C, D].
        /// </summary>
        private IList<ElementViewModel> FlattenElements(IList<ElementViewModel> elements)
        {
            var flattenedElements = new List<ElementViewModel>();
            foreach (var element in elements)
            {
                if (element is ElementCardGroupViewModel compound)
                {
                    flattenedElements.AddRange(compound.Elements);
                }
                else
                {
                    flattenedElements.Add(element);
                }
            }

            return flattenedElements;
        }

        /// <summary>
        /// These values are the ints handed to RecyclerView; they only need to be distinct and
        /// consistent within this adapter.
        /// </summary>
        private enum ViewType
        {
            AnimatedCard,
            Header,
            HeaderWithTitle,
            Insurance,
            Financial,
            OfferCarousel,
            PlatformAccount,
            PropositionCarousel,
            Skeleton,
            StaticImageCard,
            UnsupportedProductsMessage,
            WorkplacePromos
        }

        /// <summary>
        /// Pairs a row's chosen view type with the view model it binds; GetAdapterEntry creates one
        /// per item.
        /// </summary>
        private sealed class AdapterEntry
        {
            public ViewType ViewType { get; }
          public BaseDisplayData DisplayData { get; }

          public AdapterEntry(ViewType viewType, BaseDisplayData displayData)
            {
                ViewType = viewType;
                DisplayData = displayData;
            }
        }
    }
}
