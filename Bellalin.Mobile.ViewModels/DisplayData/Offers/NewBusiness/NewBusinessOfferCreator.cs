/*
 * Turns recommendation models into RecommendedOffer objects for the offers screens. The list
 * overload builds only the basic offer for each recommendation (texts, images, category and a
 * selection command) and can filter by category; the single overload also fills discounts, detail
 * sections with their items, terms and user actions. Model enums are translated to buffer enums
 * through three lookup tables, and every command comes from the injected command creator together
 * with the recommendation's context and creative id. Discount titles and amounts, section titles
 * and item descriptions pass through WebUtility.HtmlDecode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.NewBusiness
{
	public class NewBusinessOfferCreator : INewBusinessOfferCreator
	{
		private const string ParameterExceptionMessageFormat = "Parameter {0} is invalid.";
		private readonly INewBusinessOfferCommandCreator _newBusinessOfferCommandFactory;

		public NewBusinessOfferCreator(INewBusinessOfferCommandCreator newBusinessOfferCommandFactory)
		{
			_newBusinessOfferCommandFactory = newBusinessOfferCommandFactory;
		}

		/// <summary>
		/// Lookup tables from model enums to buffer enums; a value missing from a table is not an
		/// error, because TryGetValue then leaves the target enum's default value, which is stored
		/// as the type.
		/// </summary>
		private readonly IDictionary<DetailType, BufferSectionType> _bufferSectionTypes = new Dictionary<DetailType, BufferSectionType>
		{
			{DetailType.Headerless, BufferSectionType.Headerless},
			{DetailType.List, BufferSectionType.List},
			{DetailType.Clickable, BufferSectionType.Clickable},
			{DetailType.CoverOption, BufferSectionType.CoverOption}
		};

		private readonly IDictionary<DetailItemType, BufferSectionItemType> _bufferSectionItemTypes = new Dictionary<DetailItemType, BufferSectionItemType>
		{
			{DetailItemType.Bullet, BufferSectionItemType.Bullet},
			{DetailItemType.ParagraphWithoutHeader, BufferSectionItemType.ParagraphWithoutHeader},
			{DetailItemType.ParagraphWithHeader, BufferSectionItemType.ParagraphWithHeader},
			{DetailItemType.ParagraphWithLink, BufferSectionItemType.ParagraphWithLink},
			{DetailItemType.PositiveTick, BufferSectionItemType.PositiveTick},
			{DetailItemType.CoverOption, BufferSectionItemType.CoverOption}
		};

		private readonly IDictionary<UserActionType, BufferUserActionType> _bufferUserActionTypes = new Dictionary<UserActionType, BufferUserActionType>
		{
			{UserActionType.Primary, BufferUserActionType.Primary},
			{UserActionType.Secondary, BufferUserActionType.Secondary},
			{UserActionType.Call, BufferUserActionType.Call}
		};

		public IList<RecommendedOffer> CreateNewBusinessOffer(IList<Recommendation> recommendedOffers, OfferCategory offerCategory, string pageTag)
		{
			// Rejects a null list or one with fewer than one recommendation.
			Throw.IfNullOrSmall(recommendedOffers, 1, nameof(recommendedOffers));
			// Unknown is refused as a filter; All returns every offer, and any other category
			// keeps only offers whose parsed Group equals it.
			if (offerCategory == OfferCategory.Unknown)
			{
				throw new ArgumentException(string.Format(ParameterExceptionMessageFormat, nameof(offerCategory)));
			}

			// Offers in this list are built by CreateSimpleRecommendedOffer alone, so their
			// discounts, sections, terms and actions stay unset.
			var allRecommendations = recommendedOffers.Select(recommendation => CreateSimpleRecommendedOffer(recommendation, pageTag)).ToList();
		    return offerCategory == OfferCategory.All ? allRecommendations : allRecommendations.Where(r => r.Category == offerCategory).ToList();
		}

		/// <summary>
		/// Single-offer entry point that builds the full offer with every section filled in.
		/// </summary>
		public RecommendedOffer CreateNewBusinessOffer(Recommendation recommendation, string pageTag = null)
		{
			return CreateRecommendedOffer(recommendation, pageTag);
		}

		/// <summary>
		/// The steps only set separate properties on the new offer, so their order does not change
		/// the result; a missing part of the recommendation leaves its property unset.
		/// </summary>
		private RecommendedOffer CreateRecommendedOffer(Recommendation recommendation, string pageTag = null)
		{
			Throw.IfNull(recommendation, nameof(recommendation));

			var recommendedOffer = CreateSimpleRecommendedOffer(recommendation, pageTag);

			CreateAndSetDiscounts(recommendation.Discounts, recommendedOffer);
			// CreativeId goes into the parameter named recommendationId and reaches every section
			// and item command.
			CreateAndSetDetails(recommendation.Details, recommendedOffer, recommendation.Context, recommendation.CreativeId);
			CreateAndSetTermsAndConditionsDisplayData(recommendation.Terms, recommendedOffer);
			CreateAndSetUserActions(recommendation.Actions, recommendation.Context, recommendation.CreativeId, recommendedOffer);

			return recommendedOffer;
		}

		/// <summary>
		/// Leaves BufferUserActions unset when there are no actions; unlike item actions, these
		/// copy ActionTag but not QuoteReference or SourceCode.
		/// </summary>
		private void CreateAndSetUserActions(IList<UserAction> actions, Context context, string creativeId, RecommendedOffer recommendedOffer)
		{
			if (actions.IsNotNullOrEmpty())
			{
				recommendedOffer.BufferUserActions = actions.Select(userAction =>
				{
					_bufferUserActionTypes.TryGetValue(userAction.Type, out var actionType);
					return new BufferUserAction
					{
						Title = userAction.Title,
						Uri = userAction.Uri,
						ActionTag = userAction.ActionTag,
						ActionType = actionType,
						UserActionCommand = _newBusinessOfferCommandFactory.CreateNewBusinessCommandForUserAction(userAction, context, creativeId),
					};
				}).ToList();
			}
		}

		private void CreateAndSetTermsAndConditionsDisplayData(TermsAndConditions termsAndConditions, RecommendedOffer recommendedOffer)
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

		private void CreateAndSetDiscounts(IList<Discount> discounts, RecommendedOffer recommendedOffer)
		{
			if (discounts.IsNotNullOrEmpty())
			{
				// Descriptions is assigned as the same list, without decoding.
				recommendedOffer.DiscountSections = discounts.Select(d => new DiscountSection
				{
					Title = WebUtility.HtmlDecode(d.Title),
					Amount = WebUtility.HtmlDecode(d.Amount),
					Descriptions = d.Descriptions,
				}).ToList();
			}
		}

		/// <summary>
		/// Each detail must have a non-null Items list because Select is called on it directly, and
		/// only Clickable details get a SectionClickedCommand; the other types keep it null.
		/// </summary>
		private void CreateAndSetDetails(IList<Detail> details, RecommendedOffer recommendedOffer, Context context, string recommendationId)
		{
			if (details.IsNotNullOrEmpty())
			{
				recommendedOffer.BufferSections = details.Select(d =>
				{
					_bufferSectionTypes.TryGetValue(d.Type, out var sectionType);
					return new BufferSection
					{
						Title = WebUtility.HtmlDecode(d.Title),
						SectionType = sectionType,
						Items = d.Items.Select(detailItem =>
						{
							// Item titles are copied without HtmlDecode, unlike section titles and
							// item descriptions.
							_bufferSectionItemTypes.TryGetValue(detailItem.Type, out var itemType);
							return new BufferSectionItem
							{
								Title = detailItem.Title,
								ItemType = itemType,
								Description = WebUtility.HtmlDecode(detailItem.Description),
								Actions = CreateBufferSectionItemUserAction(detailItem.Actions, context, recommendationId)
							};
						}).ToList(),
						SectionClickedCommand = d.Type == DetailType.Clickable ? _newBusinessOfferCommandFactory.CreateNewBusinessCommandForDetail(d, context, recommendationId) : null,
					};
				}).ToList();
			}
		}

		private IList<BufferUserAction> CreateBufferSectionItemUserAction(IList<UserAction> actions, Context context, string recommendationId)
		{
			// Returns null when actions is null and an empty list when it is empty, so callers
			// must handle both.
			return actions?.Select(userAction =>
			{
				_bufferUserActionTypes.TryGetValue(userAction.Type, out var actionType);
				return new BufferUserAction
				{
					Title = userAction.Title,
					Uri = userAction.Uri,
					QuoteReference = userAction.QuoteReference,
					SourceCode = userAction.SourceCode,
					ActionType = actionType,
					UserActionCommand = _newBusinessOfferCommandFactory.CreateNewBusinessCommandForUserAction(userAction, context, recommendationId),
				};
			}).ToList();
		}

	    private RecommendedOffer CreateSimpleRecommendedOffer(Recommendation recommendation, string pageTag)
	    {
	        // The TryParse result is ignored: a null Group, or text that names no OfferCategory
	        // member, leaves offerCategory at the enum's default value; matching is
	        // case-sensitive.
	        Enum.TryParse(recommendation.Group, out OfferCategory offerCategory);

	        // PageTag is copied from the recommendation, while the pageTag argument only goes to
	        // the selection command; Category holds the parsed Group and OfferCategory the raw
	        // Category value.
	        return new RecommendedOffer
	        {
	            Title = recommendation.Title,
	            Description = recommendation.Description,
	            IconImageName = recommendation.IconImageName,
	            HeaderImageName = recommendation.HeaderImageName,
	            PageTag = recommendation.PageTag,
	            ActionTag = recommendation.ActionTag,
	            OfferSelectedCommand = _newBusinessOfferCommandFactory.CreateNewBusinessCommandForOffer(recommendation, pageTag),
	            Category = offerCategory,
	            OfferCategory = recommendation.Category,
	            Summary = recommendation.Summary,
	            DiscountAmount = recommendation.DiscountAmount,
	            PreviewImageName = recommendation.PreviewImageName
	        };
	    }
    }
}
