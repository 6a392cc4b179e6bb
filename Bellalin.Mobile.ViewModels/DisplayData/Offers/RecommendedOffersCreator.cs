/*
 * Converts recommendation models into RecommendedOffer view objects. Every entry point starts from
 * CreateSimpleRecommendedOffer, which copies the headline fields, parses the category and asks the
 * injected command factory for the selection command. The full builder then adds discount, detail,
 * terms and action sections, and leaves each one null when its source is null or empty. Discount,
 * detail and detail-item text is HTML-decoded. Commands for clickable details and user actions
 * also come from the command factory, keyed by the recommendation's context and CreativeId.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Application.Support.Error.Exception;
    using Application.Support.Extensions;
    using Models.Recommendations;
    using DetailItemType = Models.Recommendations.DetailItemType;
    using DetailType = Models.Recommendations.DetailType;
    using UserActionType = Models.Recommendations.UserActionType;
    using Discount = Models.Recommendations.Discount;
    using Detail = Models.Recommendations.Detail;
    using DetailItem = Models.Recommendations.DetailItem;
    using WebUtility = System.Net.WebUtility;

    public class RecommendedOffersCreator : IRecommendedOffersCreator
    {
        /// <summary>
        /// Filled with the offending parameter name, giving "Parameter offerCategory is invalid.".
        /// </summary>
        private const string ParameterExceptionMessageFormat = "Parameter {0} is invalid.";

        private readonly IOfferCommandFactory _offerCommandFactory;

        public RecommendedOffersCreator(IOfferCommandFactory offerCommandFactory)
        {
            _offerCommandFactory = offerCommandFactory;
        }

        /// <summary>
        /// Builds only the simple form of each offer, without discounts, details, terms or actions,
        /// and marks none of them as tailored. OfferCategory.Unknown is rejected. All returns every
        /// offer in input order. Any other value keeps only offers whose parsed category equals it,
        /// so offers whose Group failed to parse appear only under All.
        /// </summary>
        public IList<RecommendedOffer> CreateRecommendedOffers(IList<Recommendation> recommendations, OfferCategory offerCategory)
        {
            Throw.IfNullOrSmall(recommendations, 1, nameof(recommendations));

            if (offerCategory == OfferCategory.Unknown)
            {
                throw new ArgumentException(string.Format(ParameterExceptionMessageFormat, nameof(offerCategory)));
            }

            var recommendedOffers = recommendations.Select(recommendation => CreateSimpleRecommendedOffer(recommendation, false)).ToList();

            // Filtering happens after building, so the command factory is still called for offers
            // that are then dropped.
            return offerCategory == OfferCategory.All ? recommendedOffers : recommendedOffers.Where(r => r.Category == offerCategory).ToList();
        }

        /// <summary>
        /// Builds full offers with the tailored flag set. The flag only changes what the command
        /// factory is told when it creates each offer's selection command.
        /// </summary>
        public IList<RecommendedOffer> CreateTailoredRecommendedOffers(IList<Recommendation> recommendations)
        {
            Throw.IfNullOrSmall(recommendations, 1, nameof(recommendations));

            return recommendations.Select(recommendation => CreateRecommendedOffer(recommendation, true)).ToList();
        }

        /// <summary>
        /// Single-offer entry point that builds the full form with the tailored flag off.
        /// </summary>
        public RecommendedOffer CreateRecommendedOffer(Recommendation recommendation) => CreateRecommendedOffer(recommendation, false);

        /// <summary>
        /// Starts from the simple offer and then fills the optional sections. Each Set method
        /// assigns only when its source is present, so absent parts stay null rather than empty.
        /// CreativeId is passed on as the recommendation id used for detail and action commands.
        /// </summary>
        private RecommendedOffer CreateRecommendedOffer(Recommendation recommendation, bool isTailoredOffer)
        {
            Throw.IfNull(recommendation, nameof(recommendation));

            var recommendedOffer = CreateSimpleRecommendedOffer(recommendation, isTailoredOffer);

            SetDiscounts(recommendation.Discounts, recommendedOffer);

            SetDetails(recommendation.Details, recommendedOffer, recommendation.Context, recommendation.CreativeId);
            SetTermsAndConditionsDisplayData(recommendation.Terms, recommendedOffer);
            SetUserActions(recommendation.Actions, recommendation.Context, recommendation.CreativeId, recommendedOffer);

            return recommendedOffer;
        }

        private void SetDiscounts(IList<Discount> discounts, RecommendedOffer recommendedOffer)
        {
            // A null or empty discount list leaves DiscountSections unset. Otherwise the discounts
            // keep their input order.
            if (discounts.IsNotNullOrEmpty())
            {
                var discountSections = discounts.Select(CreateDiscountSectionFromDiscount).ToList();

                recommendedOffer.DiscountSections = discountSections;
            }
        }

        /// <summary>
        /// Title and amount are HTML-decoded, so "&amp;amp;" becomes "&amp;", while the
        /// Descriptions list is passed through undecoded.
        /// </summary>
        private DiscountSection CreateDiscountSectionFromDiscount(Discount discount) => new DiscountSection
                                                                                       {
                                                                                               Title = WebUtility.HtmlDecode(discount.Title),
                                                                                               Amount = WebUtility.HtmlDecode(discount.Amount),
                                                                                               Descriptions = discount.Descriptions
                                                                                       };

        /// <summary>
        /// The context and CreativeId arrive here and are passed unchanged to every command built
        /// for the detail and its items.
        /// </summary>
        private void SetDetails(IList<Detail> details, RecommendedOffer recommendedOffer, Context context, string recommendationId)
        {
            if (details.IsNotNullOrEmpty())
            {
                var detailsSections = details.Select(detail => CreateBufferSectionFromDetail(detail, context, recommendationId)).ToList();

                recommendedOffer.BufferSections = detailsSections;
            }
        }

        /// <summary>
        /// Only Clickable details get a SectionClickedCommand. Every other type, including
        /// unrecognised ones, leaves it null.
        /// </summary>
        private BufferSection CreateBufferSectionFromDetail(Detail detail, Context context, string recommendationId)
        {
            return new BufferSection
                   {
                       Title = WebUtility.HtmlDecode(detail.Title),
                       SectionType = GetBufferSectionType(detail.Type),
                       Items = GetBufferSectionItems(detail.Items, context, recommendationId),
                       SectionClickedCommand = detail.Type == DetailType.Clickable ? _offerCommandFactory.CreateCommandForDetail(detail, context, recommendationId) : null
                   };
        }

        /// <summary>
        /// Maps each listed detail type to the section type of the same name. Any value not listed
        /// becomes BufferSectionType.Unknown rather than throwing.
        /// </summary>
        private BufferSectionType GetBufferSectionType(DetailType type)
        {
            switch (type)
            {
                case DetailType.Headerless:
                    return BufferSectionType.Headerless;
                case DetailType.List:
                    return BufferSectionType.List;
                case DetailType.Clickable:
                    return BufferSectionType.Clickable;
                case DetailType.CoverOption:
                    return BufferSectionType.CoverOption;
                default:
                    return BufferSectionType.Unknown;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the detail has no items.
        /// </summary>
        private IList<BufferSectionItem> GetBufferSectionItems(IList<DetailItem> items, Context context, string recommendationId)
        {
            IList<BufferSectionItem> bufferSectionItems = null;

            if (items.IsNotNullOrEmpty())
            {
                bufferSectionItems = items.Select(detailItem => CreateBufferSectionItem(detailItem, context, recommendationId)).ToList();
            }

            return bufferSectionItems;
        }

        /// <summary>
        /// Title and description are HTML-decoded. The item's own actions go through the item-level
        /// builder, which also copies QuoteReference.
        /// </summary>
        private BufferSectionItem CreateBufferSectionItem(DetailItem item, Context context, string recommendationId) => new BufferSectionItem
                                                                                                                        {
                                                                                                                                Title = WebUtility.HtmlDecode(item.Title),
                                                                                                                                ItemType = GetDetailSectionItemType(item.Type),
                                                                                                                                Description = WebUtility.HtmlDecode(item.Description),
                                                                                                                                Actions = GetBufferSectionItemUserActions(item.Actions, context, recommendationId)
                                                                                                                        };

        /// <summary>
        /// Most item types map by the same name, but TickPositive becomes PositiveTick and
        /// TickCover becomes CoverOption. Anything else becomes Unknown.
        /// </summary>
        private BufferSectionItemType GetDetailSectionItemType(DetailItemType itemType)
        {
            switch (itemType)
            {
                case DetailItemType.Bullet:
                    return BufferSectionItemType.Bullet;
                case DetailItemType.ParagraphWithoutHeader:
                    return BufferSectionItemType.ParagraphWithoutHeader;
                case DetailItemType.ParagraphWithHeader:
                    return BufferSectionItemType.ParagraphWithHeader;
                case DetailItemType.ParagraphWithLink:
                    return BufferSectionItemType.ParagraphWithLink;
                case DetailItemType.TickPositive:
                    return BufferSectionItemType.PositiveTick;
                case DetailItemType.TickCover:
                    return BufferSectionItemType.CoverOption;
                default:
                    return BufferSectionItemType.Unknown;
            }
        }

        /// <summary>
        /// Offer-level actions use CreateBufferUserAction, which does not copy QuoteReference,
        /// unlike actions attached to detail items.
        /// </summary>
        private void SetUserActions(IList<UserAction> actions, Context context, string recommendationId, RecommendedOffer recommendedOffer)
        {
            if (actions.IsNotNullOrEmpty())
            {
                recommendedOffer.BufferUserActions = actions.Select(userAction => CreateBufferUserAction(userAction, context, recommendationId)).ToList();
            }
        }

        /// <summary>
        /// Null when the item has no actions, matching how the other optional lists are left unset.
        /// </summary>
        private IList<BufferUserAction> GetBufferSectionItemUserActions(IList<UserAction> actions, Context context, string recommendationId) =>
                actions.IsNotNullOrEmpty()
                        ? actions.Select(userAction => CreateBufferSectionItemUserAction(userAction, context, recommendationId)).ToList()
                        : null;

        /// <summary>
        /// Unlike the HTML-decoded section text, action titles and URIs are copied verbatim. Each
        /// action gets its own command from the factory.
        /// </summary>
        private BufferUserAction CreateBufferSectionItemUserAction(UserAction userAction, Context context, string recommendationId) => new BufferUserAction
                                                                                                                                        {
                                                                                                                                                Title = userAction.Title,
                                                                                                                                                Uri = userAction.Uri,
                                                                                                                                                QuoteReference = userAction.QuoteReference,
                                                                                                                                                ActionType = GetBufferUserActionType(userAction.Type),
                                                                                                                                                ActionTag = userAction.ActionTag,
                                                                                                                                                UserActionCommand = _offerCommandFactory.CreateCommandForUserAction(userAction, context, recommendationId)
                                                                                                                                        };

        private BufferUserAction CreateBufferUserAction(UserAction userAction, Context context, string recommendationId) => new BufferUserAction
                                                                                                                            {
                                                                                                                                    Title = userAction.Title,
                                                                                                                                    Uri = userAction.Uri,
                                                                                                                                    ActionTag = userAction.ActionTag,
                                                                                                                                    ActionType = GetBufferUserActionType(userAction.Type),
                                                                                                                                    UserActionCommand = _offerCommandFactory.CreateCommandForUserAction(userAction, context, recommendationId)
                                                                                                                            };

        /// <summary>
        /// Primary, Secondary and Call map by name. Every other action type maps to Unknown.
        /// </summary>
        private BufferUserActionType GetBufferUserActionType(UserActionType actionType)
        {
            switch (actionType)
            {
                case UserActionType.Primary:
                    return BufferUserActionType.Primary;
                case UserActionType.Secondary:
                    return BufferUserActionType.Secondary;
                case UserActionType.Call:
                    return BufferUserActionType.Call;
                default:
                    return BufferUserActionType.Unknown;
            }
        }

        /// <summary>
        /// Terms are copied without HTML decoding, unlike discount and detail text. Null terms
        /// leave the section null.
        /// </summary>
        private void SetTermsAndConditionsDisplayData(TermsAndConditions termsAndConditions, RecommendedOffer recommendedOffer)
        {
            if (termsAndConditions != null)
            {
                recommendedOffer.TermsAndConditionsSection = new TermsAndConditionsSection
                                                             {
                                                                     Title = termsAndConditions.Title,
                                                                     Terms = termsAndConditions.Terms
                                                             };
            }
        }

        /// <summary>
        /// Shared base of every entry point. It copies the headline fields and requests the
        /// selection command from the factory, passing the tailored flag, which nothing else in
        /// this class reads.
        /// </summary>
        private RecommendedOffer CreateSimpleRecommendedOffer(Recommendation recommendation, bool isTailoredOffer)
        {
            // Enum.TryParse matches Group against OfferCategory member names case-sensitively and
            // also accepts numeric strings. A null or unmatched Group gives Unknown, which
            // CreateRecommendedOffers returns only under All.
            var category = Enum.TryParse(recommendation.Group, out OfferCategory result) ? result : OfferCategory.Unknown;

            return new RecommendedOffer
                   {
                           Title = recommendation.Title,
                           Description = recommendation.Description,
                           IconImageName = recommendation.IconImageName,
                           HeaderImageName = recommendation.HeaderImageName,
                           PageTag = recommendation.PageTag,
                           ActionTag = recommendation.ActionTag,
                           OfferSelectedCommand = _offerCommandFactory.CreateCommandForRecommendation(recommendation, isTailoredOffer),
                           Category = category,
                           OfferCategory = recommendation.Category,
                           Summary = recommendation.Summary,
                           DiscountAmount = recommendation.DiscountAmount,
                           PreviewImageName = recommendation.PreviewImageName
                   };
        }
    }
}
