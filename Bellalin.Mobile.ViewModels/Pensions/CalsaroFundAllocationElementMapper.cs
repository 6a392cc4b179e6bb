/*
 * Builds the card view models that show a pension fund's allocation. Funds appear either as an
 * expandable card with rows for units, price, value, allocation, risk and fact sheet, or as an
 * editable percentage entry. Both kinds share the fund title and a caveat chip that opens one of
 * three popups. Tapping a row or chip reports its analytics tag when one is given and shows a
 * popup through the popup presenter. Risk and caveat popups first fetch description texts from the
 * pension details behavior. The FAQ link opens only after an authenticated web journey succeeds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Authentication.WebJourney;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Holds no per-fund state, so one instance can map any number of funds. Each command closure
    /// captures the fund and tags it was built with.
    /// </summary>
    public class CalsaroFundAllocationElementMapper : ICalsaroFundAllocationElementMapper
    {
        /// <summary>
        /// Converts the fractional AllocatedPercentage into a whole percent for display.
        /// </summary>
        private const int TotalPercentage = 100;
        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly IWebDeepLinkJourneyBehavior _webDeepLinkJourneyBehavior;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IWebNavigator _webNavigator;
        private readonly IFundAllocationResources _resources;
        private readonly ICommonCtaResources _commonCtaResources;
        /// <summary>
        /// Maps single caveats to their popup titles; funds with several caveats, or with a caveat
        /// missing here, get the generic title instead.
        /// </summary>
        private readonly IDictionary<Caveats, string> _caveatPopupTitles;

        public CalsaroFundAllocationElementMapper(IWebDeepLinkJourneyBehavior webDeepLinkJourneyBehavior,
            IAnalyticsTracker analyticsTracker,
            ISimplePopupPresenter simplePopupPresenter,
            IWebNavigator webNavigator,
            IPensionDetailsDataBehavior pensionDetailsDataBehavior,
            IFundAllocationResources resources,
            ICommonCtaResources commonCtaResources)
        {
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _webDeepLinkJourneyBehavior = webDeepLinkJourneyBehavior;
            _analyticsTracker = analyticsTracker;
            _simplePopupPresenter = simplePopupPresenter;
            _webNavigator = webNavigator;
            _resources = resources;
            _commonCtaResources = commonCtaResources;
            // Resource strings are read once here, so the titles stay fixed for the lifetime of
            // the mapper.
            _caveatPopupTitles = new Dictionary<Caveats, string>
            {
                {Caveats.CommercialProperty, _resources.CaveatPopupTitleCommercialPropertyFunds},
                {Caveats.CommercialPropertyWithDeferment, _resources.CaveatPopupTitleCommercialPropertyWithDefermentFunds},
                {Caveats.MoneyMarket, _resources.CaveatPopupTitleMoneyMarketFunds},
                {Caveats.WithProfit, _resources.CaveatPopupTitleWithProfitFunds}
            };
        }

        /// <summary>
        /// The index picks the card colour and is stored as the DataContext string, so a click
        /// handler can tell which card was used. The onClick callback is passed straight to the
        /// view model.
        /// </summary>
        public ElementExpandableViewModel CreateExpandableFundElement(Fund fund,
            string securePolicyNumber, int index,
            Action<string> onClick,
            FundAllocationElementActionTags actionTags,
            bool showAllocation,
            ContextualStatus caveatContextualStatus = ContextualStatus.Error)
        {
            // The percentage is left blank for soft-closed funds or when allocation is hidden; a
            // null SuggestedAllocation shows as "0%".
            var percentageText = fund.IsSoftClosed || !showAllocation
                ? string.Empty
                : $"{fund.SuggestedAllocation.GetValueOrDefault()}%";
            // actionTags may be null; the null-conditional accesses then pass null tags
            // everywhere, so taps still show popups but report no analytics.
            var elementExpandableViewModel = new ElementExpandableViewModel(GetFundTitle(fund),
                percentageText,
                CreateSectionElements(fund, actionTags),
                _resources.GetItemColor(index),
                onClick,
                isCardDesign: true,
                chipViewModel: CreateCaveatChipViewModel(fund, securePolicyNumber, caveatContextualStatus,
                    actionTags?.ShowFundInfoTag, actionTags?.FaqTag))
            {
                DataContext = $"{index}"
            };
            return elementExpandableViewModel;
        }

        /// <summary>
        /// Unlike the expandable card, this always shows SuggestedAllocation, even for soft-closed
        /// funds, with null shown as "0%". User input goes to onInput as a number-masked entry.
        /// </summary>
        public ElementEditableValueViewModel CreateEditableFundElement(Fund fund, string securePolicyNumber, int index,
            Action<string> onInput,
            string fundInfoTapedTag = null,
            string faqTappedTag = null,
            ContextualStatus caveatContextualStatus = ContextualStatus.Error)
        {
            return new ElementEditableValueViewModel(GetFundTitle(fund),
                $"{fund.SuggestedAllocation.GetValueOrDefault()}%",
                _resources.GetItemColor(index),
                _resources.AllocationEntryHint,
                _resources.EditFundTrailingText,
                onInput,
                InputMaskType.Number,
                CreateCaveatChipViewModel(fund, securePolicyNumber, caveatContextualStatus, fundInfoTapedTag, faqTappedTag));
        }

        /// <summary>
        /// Only one chip is made per fund, chosen in priority order: soft-closed first, then a
        /// pending closure date, then listed caveats. A fund that is soft-closed and also has
        /// caveats shows only the closed-to-new-money popup.
        /// </summary>
        private ElementActionChipViewModel CreateCaveatChipViewModel(Fund fund, string securePolicyNumber,
            ContextualStatus contextualStatus, string fundInfoTapedTag, string faqTappedTag)
        {
            // Stays null when no case applies, which leaves the card without a chip.
            ElementActionChipViewModel elementActionChipViewModel = null;
            if (fund.IsSoftClosed)
            {
                elementActionChipViewModel = new ElementActionChipViewModel(_resources.CaveatTitle, contextualStatus,
                    new NonMvvmCrossAsyncCommand(() => ShowClosedToNewMoneyAlert(fundInfoTapedTag)));
            }
            else if (fund.ClosureDate.IsNotNullOrEmpty())
            {
                elementActionChipViewModel = new ElementActionChipViewModel(_resources.CaveatTitle,
                    contextualStatus,
                    new NonMvvmCrossAsyncCommand(() => ShowClosureImminentAlert(fund.ClosureDate, securePolicyNumber, fundInfoTapedTag, faqTappedTag)));
            }
            else if (fund.Caveats != null && fund.Caveats.Any(c => c != Caveats.None))
            {
                // The chip appears if any entry is not None, but the full list, None entries
                // included, goes to the popup.
                elementActionChipViewModel = new ElementActionChipViewModel(_resources.CaveatTitle, contextualStatus,
                    new NonMvvmCrossAsyncCommand(() => ShowCaveatAlert(fund.Caveats, fundInfoTapedTag)));
            }

            return elementActionChipViewModel;
        }

        /// <summary>
        /// Called only from the caveat popup, which is reached only when the list holds at least
        /// one entry, so First() has an element. Example: [MoneyMarket] gives the money market
        /// title; [None, MoneyMarket] has two entries and gives the generic title; [None] is not in
        /// the map and also gives the generic title.
        /// </summary>
        private string GetCaveatPopupTitle(ICollection<Caveats> caveats)
        {
            if (caveats.Count > 1 || !_caveatPopupTitles.TryGetValue(caveats.First(), out var caveatPopupTitle))
            {
                caveatPopupTitle = _resources.CaveatPopupTitleGeneric;
            }
            return caveatPopupTitle;
        }

        /// <summary>
        /// Rows are built in a fixed order: units, price, value, a divider, allocation, risk, fact
        /// sheet. Each row is skipped when its source value is zero, null or empty, so a fund with
        /// no data yields an empty list.
        /// </summary>
        private IList<ElementViewModel> CreateSectionElements(Fund fund, FundAllocationElementActionTags actionTags)
        {
            var elements = new List<ElementViewModel>();

            // Only the first risk entry is used. An empty Risks list gives a null score and no
            // risk row; a null list would throw here.
            var riskScore = fund.Risks.FirstOrDefault()?.RiskScore;

            // Units, price and allocation rows carry an action whose label equals the row title;
            // tapping it shows an explanatory popup with its own analytics tag.
            if (fund.NoOfUnit != 0)
            {
                var unitsHeldElementActions = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.UnitsHeld,
                        new NonMvvmCrossAsyncCommand(() => UnitsHeldCommand(actionTags?.UnitsOfHeldTag)))
                };
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.UnitsHeld,
                    string.Format(_resources.UnitsFormat, fund.NoOfUnit),
                    unitsHeldElementActions));
            }

            if (fund.UnitPrice != 0)
            {
                var unitPriceElementActions = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.UnitPrice,
                        new NonMvvmCrossAsyncCommand(() => UnitPriceCommand(actionTags?.UnitsOfPriceTag)))
                };
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.UnitPrice,
                    fund.UnitPrice.ToCurrencyString(4, "en-GB"),
                    unitPriceElementActions));
            }

            if (fund.Value != 0)
            {
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.FundValue,
                    fund.Value.ToCurrencyString(2, "en-GB")));
            }

            // The divider separates the holding rows above from the allocation and risk rows
            // below. It is added only when at least one holding row exists, so a card never starts
            // with a divider.
            if (elements.Any())
            {
                elements.Add(new ElementDividerViewModel());
            }

            if (fund.AllocatedPercentage != 0)
            {
                var allocationElementActions = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.Allocation,
                        new NonMvvmCrossAsyncCommand(() => AllocationCommand(actionTags?.AllocationTag)))
                };
                // Truncation drops fractions rather than rounding. Example: 0.255 × 100 = 25.5,
                // which shows as "25"; 0.999 shows as "99". The invariant culture keeps the digits
                // free of locale separators.
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.Allocation,
                    string.Format(_resources.AllocationFormat,
                        Math.Truncate(fund.AllocatedPercentage * TotalPercentage).ToString(CultureInfo.InvariantCulture)),
                    allocationElementActions));
            }

            // A score of 0 is treated like a missing score. The captured Value is safe because
            // null was ruled out just before.
            if (riskScore != null && riskScore != 0)
            {
                var riskElementActions = new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(_resources.RiskLevel,
                        new NonMvvmCrossAsyncCommand(() => FundRiskLevelCommand(riskScore.Value, actionTags?.FundRiskLevelTag)))
                };
                elements.Add(new ElementPrioritizedTitleValueViewModel(_resources.RiskLevel,
                    string.Format(_resources.RiskLevelFormat, riskScore), riskElementActions));
            }

            if (fund.FactSheetUrl.IsNotNullOrEmpty())
            {
                // The command's string parameter is ignored; the URL comes from the captured fund.
                var fundFactSheetElementAction = new NonMvvmCrossAsyncCommand<string>(_ =>
                                FundFactSheetCommand(fund.FactSheetUrl, actionTags?.FundFactSheetTag));
                elements.Add(new ElementDetailsActionViewModel(
                    fundFactSheetElementAction,
                    _resources.FundFactSheet,
                    detailStyleType: DetailsActionStyleType.Link3));
            }

            return elements;
        }

        private Task UnitsHeldCommand(string analyticsTag)
        {
            return ShowAlert(_resources.UnitsHeldPopupTitle, _resources.UnitsHeldPopupContent, analyticsTag);
        }

        private Task UnitPriceCommand(string analyticsTag)
        {
            return ShowAlert(_resources.UnitPricePopupTitle, _resources.UnitPricePopupContent, analyticsTag);
        }

        private Task AllocationCommand(string analyticsTag)
        {
            return ShowAlert(_resources.AllocationPopupTitle, _resources.AllocationPopupContent, analyticsTag);
        }

        /// <summary>
        /// The description is looked up by exact risk score from freshly fetched payment
        /// descriptions. If none matches, or its content is null, nothing is shown and, because
        /// ShowAlert reports analytics, no tag is reported either.
        /// </summary>
        private async Task FundRiskLevelCommand(int riskScore, string analyticsTag)
        {
            var paymentDescriptions = await _pensionDetailsDataBehavior.GetPaymentDescriptions();
            var riskLevelDescription = paymentDescriptions.ResultData.FundRiskLevelsDescriptions.FirstOrDefault(x => x.RiskScore == riskScore);
            if (riskLevelDescription?.Content != null)
            {
                await ShowAlert(_resources.RiskLevelPopupTitle, riskLevelDescription.Content, analyticsTag);
            }
        }

        /// <summary>
        /// Reports the tag before opening the fact sheet URL in the in-app browser; the work is
        /// synchronous, so a completed task is returned.
        /// </summary>
        private Task FundFactSheetCommand(string url, string analyticsTag)
        {
            ReportUserAction(analyticsTag);
            _webNavigator.OpenUrlInternally(url);

            return Task.CompletedTask;
        }

        /// <summary>
        /// The only button is OK with a null command, so tapping it just dismisses the popup. The
        /// analytics tag is reported before the popup is shown.
        /// </summary>
        private Task ShowAlert(string title, string message, string analyticsTag)
        {
            ReportUserAction(analyticsTag);
            var alertViewModel = new AlertViewModel
            {
                Title = title,
                Message = message,
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };
            _simplePopupPresenter.ShowAlert(alertViewModel);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the closed-to-new-money title and text as element rows with the large title style,
        /// plus an OK button.
        /// </summary>
        private Task ShowClosedToNewMoneyAlert(string analyticsTag)
        {
            ReportUserAction(analyticsTag);
            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_resources.ClosedToNewMoneyPopupTitle, ElementTextStyle.Elephant32),
                    new ElementTextViewModel(_resources.ClosedToNewMoneyPopupContent)
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };
            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The closure date string is inserted into the content format as given, without parsing.
        /// The link inside the content starts the FAQ navigation with its own tag, separate from
        /// the info tag reported here.
        /// </summary>
        private Task ShowClosureImminentAlert(string closureDate, string securePolicyNumber, string infoTappedTag, string faqTappedTag)
        {
            ReportUserAction(infoTappedTag);
            var links = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.CaveatClosureImminentContentLink,
                    new NonMvvmCrossAsyncCommand(() => PerformFaqNavigation(securePolicyNumber, faqTappedTag)))
            };
            var caveatContent = string.Format(_resources.CaveatClosureImminentContentFormat, closureDate);
            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_resources.CaveatPopupTitleGeneric, ElementTextStyle.Elephant32),
                    new ElementLinksViewModel(links, caveatContent)
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null),
            };

            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The tag is reported before the descriptions are fetched, so it counts even if the fetch
        /// yields nothing. Descriptions are added in list order, one per caveat: a repeated caveat
        /// adds its text twice, and a caveat without content adds nothing. The popup may therefore
        /// hold only its title.
        /// </summary>
        private async Task ShowCaveatAlert(IList<Caveats> caveats, string analyticsTag)
        {
            ReportUserAction(analyticsTag);
            var elements = new List<ElementViewModel>{new ElementTextViewModel(GetCaveatPopupTitle(caveats), ElementTextStyle.Elephant32)};
            var paymentDescriptions = await _pensionDetailsDataBehavior.GetPaymentDescriptions();
            foreach (var caveat in caveats)
            {
                var caveatDescription = paymentDescriptions.ResultData.CaveatDescriptions.FirstOrDefault(x => x.Caveat == caveat);
                if (caveatDescription?.Content != null)
                {
                    elements.Add(new ElementTextViewModel(caveatDescription.Content));
                }
            }

            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = elements,
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null)
            };
            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        /// <summary>
        /// The FAQ path is built from the secure policy number. The page opens, and the tag is
        /// reported, only when the authenticated journey returns Success; any other status leaves
        /// the user where they are, with no message.
        /// </summary>
        private async Task PerformFaqNavigation(string securePolicyNumber, string analyticsTag)
        {
            var webJourney = string.Format(PensionPaths.FaqPathFormat, securePolicyNumber);
            var webJourneyResult = await _webDeepLinkJourneyBehavior.GetAuthenticatedWebJourney(webJourney);
            if (webJourneyResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Success)
            {
                ReportUserAction(analyticsTag);
                _webNavigator.OpenUrlInternally(webJourneyResult.Uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Falls back to a placeholder so cards never show a blank title when the name is null or
        /// empty.
        /// </summary>
        private string GetFundTitle(Fund fund) =>
            fund.FundName.IsNotNullOrEmpty() ? fund.FundName : _resources.FundNamePlaceholder;

        /// <summary>
        /// Null or empty tags are skipped, which lets callers pass optional tags straight through.
        /// </summary>
        private void ReportUserAction(string analyticsTag)
        {
            if (analyticsTag.IsNotNullOrEmpty())
            {
                _analyticsTracker.ReportUserAction(analyticsTag);
            }
        }
    }
}
