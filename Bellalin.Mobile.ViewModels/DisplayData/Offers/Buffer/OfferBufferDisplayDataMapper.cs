/*
 * Builds the flat list of display rows for an offer's buffer screen from a Recommendation. Each
 * public method first turns the recommendation into a RecommendedOffer through the injected
 * creator, then walks its discount sections, buffer sections, terms and user actions, appending
 * typed rows and dividers in a fixed order. Cover-option and clickable sections are kept out of
 * the main list and served by their own methods, which produce a cover options list and an
 * eligibility criteria list. Null or empty parts of the offer add no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Recommendations;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer
{
	public class OfferBufferDisplayDataMapper : IOfferBufferDisplayDataMapper
	{
		private readonly IRecommendedOffersCreator _recommendedOffersCreator;
		private readonly ICoverOptionDisplayDataCommandCreator _coverOptionDisplayDataCommandCreator;

		public OfferBufferDisplayDataMapper(IRecommendedOffersCreator recommendedOffersCreator, ICoverOptionDisplayDataCommandCreator coverOptionDisplayDataCommandCreator)
		{
			_recommendedOffersCreator = recommendedOffersCreator;
			_coverOptionDisplayDataCommandCreator = coverOptionDisplayDataCommandCreator;
		}

		/// <summary>
		/// Maps the offer's action kind to a button style, with Secondary shown as a bordered
		/// button; an action whose type has no entry here is dropped from the list rather than
		/// given a default style.
		/// </summary>
		private static readonly IDictionary<BufferUserActionType, CallToActionStyleType> ActionTypeMappings = new Dictionary<BufferUserActionType, CallToActionStyleType>
		{
				{BufferUserActionType.Primary, CallToActionStyleType.Primary},
				{BufferUserActionType.Secondary, CallToActionStyleType.Border},
				{BufferUserActionType.Call, CallToActionStyleType.Call}
		};

		/// <summary>
		/// Row order is header, discounts each followed by a divider, detail sections, terms, then
		/// buttons; for example one discount, one titled list section with two items and one
		/// primary action give header, discount, divider, section header, two item rows, divider,
		/// button.
		/// </summary>
		public IList<BaseDisplayData> GetDisplayData(Recommendation recommendation, bool showHeader)
		{
			var displayData = new List<BaseDisplayData>();

			// Each public method asks the creator for the offer itself; nothing is kept in the
			// mapper between calls.
			var recommendedOffer = _recommendedOffersCreator.CreateRecommendedOffer(recommendation);

			// When showHeader is false the list starts at the discount rows instead of the title
			// and image header.
			if (showHeader)
			{
				displayData.Add(new BufferHeaderDisplayData { Title = recommendedOffer.Title, HeaderImageName = recommendedOffer.HeaderImageName, IconImageName = recommendedOffer.IconImageName });
			}

			if (recommendedOffer.DiscountSections.IsNotNullOrEmpty())
			{
				foreach (var section in recommendedOffer.DiscountSections)
				{
					displayData.Add(new BufferDiscountSectionDisplayData { Title = section.Title, Amount = section.Amount, Descriptions = section.Descriptions});
					// Every discount gets its own divider, so two discounts add four rows:
					// discount, divider, discount, divider.
					displayData.Add(new DividerDisplayData(false));
				}
			}

			if (recommendedOffer.BufferSections.IsNotNullOrEmpty())
			{
				displayData.AddRange(GetDetailSections(recommendedOffer.BufferSections));
			}

			if (recommendedOffer.TermsAndConditionsSection != null)
			{
				displayData.Add(new BufferTermsAndConditionsDisplayData
				{
					Title = recommendedOffer.TermsAndConditionsSection.Title,
					Terms = recommendedOffer.TermsAndConditionsSection.Terms
				});
			}

			if (recommendedOffer.BufferUserActions.IsNotNullOrEmpty())
			{
				displayData.AddRange(GetBufferUserActionDisplayData(recommendedOffer.BufferUserActions));
			}

			return displayData;
		}

		/// <summary>
		/// Lists the options of the first cover-option section: one header row with the section
		/// title, then one row per item; a null BufferSections or no such section gives an empty
		/// list.
		/// </summary>
		public IList<BaseDisplayData> GetCoverOptionDisplayData(Recommendation recommendation)
		{
			var displayData = new List<BaseDisplayData>();

			var recommendedOffer = _recommendedOffersCreator.CreateRecommendedOffer(recommendation);

			var coverOptionSection = recommendedOffer.BufferSections?.FirstOrDefault(section => section.SectionType == BufferSectionType.CoverOption);
			if (coverOptionSection != null)
			{
				displayData.Add(new BufferSectionHeaderDisplayData
				{
					Title = coverOptionSection.Title
				});

				foreach (var item in coverOptionSection.Items)
				{
					// Each cover-option item must carry at least one action, since First() throws
					// on an empty list; only that first action becomes the item's button.
					var userActions = item.Actions.First();
					displayData.Add(new BufferCoverOptionDisplayData
					{
						Title = item.Title,
						Description = item.Description,
						UserAction = new ElementActionViewModel(
							_coverOptionDisplayDataCommandCreator.GetUserActionCommand(userActions, item.Title),
							CallToActionStyleType.Border,
							userActions.Title)
					});
				}
			}

			return displayData;
		}

		/// <summary>
		/// Lists the content of the first clickable section: bullet items become bullet rows and
		/// every other item type becomes a with-header paragraph row; with no clickable section the
		/// list is empty.
		/// </summary>
		public IList<BaseDisplayData> GetEligibilityCriteriaDisplayData(Recommendation recommendation)
		{
			var displayData = new List<BaseDisplayData>();

			var recommendedOffer = _recommendedOffersCreator.CreateRecommendedOffer(recommendation);

			var clickableSection = recommendedOffer.BufferSections?.FirstOrDefault(section => section.SectionType == BufferSectionType.Clickable);
			if (clickableSection != null)
			{
				foreach (var item in clickableSection.Items)
				{
					if (item.ItemType == BufferSectionItemType.Bullet)
					{
						displayData.Add(new BufferBulletDisplayData
						{
							Description = item.Description
						});
					}
					else
					{
						displayData.Add(new BufferParagraphWithHeaderDisplayData
						{
							Description = item.Description
						});
					}
				}
			}

			return displayData;
		}

		/// <summary>
		/// Clickable sections collapse to a single tappable title row, cover-option sections are
		/// skipped because GetCoverOptionDisplayData serves them, and every other section expands
		/// to an optional header, its item rows and a closing divider.
		/// </summary>
		private static IEnumerable<BaseDisplayData> GetDetailSections(IEnumerable<BufferSection> bufferSections)
		{
			var sectionData = new List<BaseDisplayData>();

			foreach (var section in bufferSections)
			{
				if (section.SectionType == BufferSectionType.Clickable)
				{
					sectionData.Add(new BufferClickableSectionDisplayData
					{
						Title = section.Title,
						DisplayDataTappedCommand = section.SectionClickedCommand
					});
				}
				else if (section.SectionType == BufferSectionType.CoverOption)
				{
					continue;
				}
				else
				{
                    // A section without a title adds no header row, but its items and divider are
                    // still added.
                    if (section.Title.IsNotNullOrEmpty())
					{
						sectionData.Add(new BufferSectionHeaderDisplayData
						{
							Title = section.Title
						});
					}
					
					if (section.Items.IsNotNullOrEmpty())
					{
						// Items map one to one, so the rows keep the order of the section's items.
						sectionData.AddRange(section.Items.Select(GetSectionItemDisplayData));
					}

					sectionData.Add(new DividerDisplayData(false));
                }
			}

			return sectionData;
		}

		private static BaseDisplayData GetSectionItemDisplayData(BufferSectionItem sectionItem)
		{
			switch (sectionItem.ItemType)
			{
				case BufferSectionItemType.ParagraphWithHeader:
					return new BufferParagraphWithHeaderDisplayData
					{
						Description = sectionItem.Description
					};
				case BufferSectionItemType.ParagraphWithoutHeader:
					return new BufferParagraphWithoutHeaderDisplayData
					{
						Title = sectionItem.Title,
						Description = sectionItem.Description
					};
				case BufferSectionItemType.ParagraphWithLink:
					// Only the first action becomes the link; with no actions LinkCommand stays
					// null.
					var linkCommand = sectionItem.Actions.IsNotNullOrEmpty()
						? new Tuple<string, IAsyncCommand>(sectionItem.Actions[0].Title, sectionItem.Actions[0].UserActionCommand)
						: null;
					return new BufferParagraphWithLinkDisplayData
					{
						ParagraphText = sectionItem.Description,
						LinkCommand = linkCommand
					};
				case BufferSectionItemType.PositiveTick:
					return new BufferPositiveTickDisplayData
					{
						Description = sectionItem.Description
					};
				case BufferSectionItemType.Bullet:
					return new BufferBulletDisplayData
					{
						Description = sectionItem.Description
					};
				// CoverOption items fall through here and produce a null row.
				default:
					return null;
			}
		}

		/// <summary>
		/// Builds one button row per action whose type is in ActionTypeMappings, keeping the input
		/// order and skipping the rest.
		/// </summary>
		private static IEnumerable<BufferUserActionDisplayData> GetBufferUserActionDisplayData(IEnumerable<BufferUserAction> userActions)
		{
			var bufferUserActions = new List<BufferUserActionDisplayData>();
			foreach (var userAction in userActions)
			{
				if (ActionTypeMappings.TryGetValue(userAction.ActionType, out var callToActionStyleType))
				{
					// The wrapper ignores the string it receives and runs the action's command
					// with a null parameter; the action title is passed to the wrapper as its
					// third argument.
					var command = new NonMvvmCrossAsyncCommand<string>(s => userAction.UserActionCommand.ExecuteAsync(null), default(AsyncCommandExecution), userAction.Title);
					bufferUserActions.Add(new BufferUserActionDisplayData
					{
						UserAction = new ElementActionViewModel(
							command,
							callToActionStyleType,
							userAction.Title)
					});
				}
			}
			return bufferUserActions;
		}
	}
}
