/*
 * Builds the element view models for a fund allocation screen: one coloured-edge container for
 * each fund, and one for cash investments. A fund container starts with a tappable title that
 * opens its fact sheet. If the fund is not soft closed, it also holds a risk level row, an
 * optional caveat chip and a percentage input prefilled from the suggested allocation. Taps report
 * an event through onActionTag before they open popups or web pages, and the risk and caveat
 * popups fetch their text from the pension details behavior when tapped. Colours come from a
 * counter shared by every container this instance creates, so the order of calls decides each
 * container's colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.WebJourney;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class MyMoneyFundAllocationElementMapper : IMyMoneyFundAllocationElementMapper
    {
        /// <summary>
        /// Lower bound given to the percentage input; the upper bound, 100, is passed as a literal
        /// beside it.
        /// </summary>
        private const int MinimumPercentage = 0;
        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly IWebDeepLinkJourneyBehavior _webDeepLinkJourneyBehavior;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IWebNavigator _webNavigator;
        private readonly IFundAllocationResources _resources;
        private readonly ICommonCtaResources _commonCtaResources;

        public MyMoneyFundAllocationElementMapper(IPensionDetailsDataBehavior pensionDetailsDataBehavior, IWebDeepLinkJourneyBehavior webDeepLinkJourneyBehavior, ISimplePopupPresenter simplePopupPresenter, IWebNavigator webNavigator, IFundAllocationResources resources, ICommonCtaResources commonCtaResources)
        {
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _webDeepLinkJourneyBehavior = webDeepLinkJourneyBehavior;
            _simplePopupPresenter = simplePopupPresenter;
            _webNavigator = webNavigator;
            _resources = resources;
            _commonCtaResources = commonCtaResources;
        }

        /// <summary>
        /// Shared by CreateFundViewModel and CreateCashFundViewModel and never reset, so colours
        /// keep counting across calls on the same instance; for example, three funds followed by
        /// cash use colour indices 0, 1, 2 and 3, and a later screen built by this instance starts
        /// at 4.
        /// </summary>
        private int _colorIndex = 0;

        public ElementColoredEdgeContainerViewModel CreateFundViewModel(Fund fund, string securePolicyNumber, Action<string> onInput, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            // Post-increment: the colour is looked up for the current index, then the counter
            // moves on for the next container.
            var colorBackgroundHex = _resources.GetItemColor(_colorIndex++);
            return new ElementColoredEdgeContainerViewModel(colorBackgroundHex, CreateChildrenElements(fund, securePolicyNumber, onInput, onActionTag), fund);
        }

        public ElementColoredEdgeContainerViewModel CreateCashFundViewModel(Action onCallUs, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            // Tapping the link first tags the event, which is skipped when onActionTag is null,
            // and then calls onCallUs. That call has no null check.
            IList<KeyValuePair<string, IAsyncCommand>> hyperlinks = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.CashInvestmentsLinkText, new NonMvvmCrossAsyncCommand(() =>
                {
                    onActionTag?.Invoke(SinglePaymentFundAllocationEventType.PaymentToCashCallUsTapped);
                    onCallUs();
                    return Task.CompletedTask;
                })),
            };
            var colorBackgroundHex = _resources.GetItemColor(_colorIndex++);

            var viewModel = new ElementColoredEdgeContainerViewModel(colorBackgroundHex, new List<ElementViewModel>
            {
                new ElementLinksViewModel(hyperlinks, _resources.CashInvestmentsText,
                    elementMargins: ElementMargins.ExternalNone(),
                    style: ElementTextStyle.Bold),
            });
            return viewModel;
        }

        /// <summary>
        /// The title row is always first. After it comes either the open-fund elements or the
        /// soft-closed text, so a soft-closed fund gets no input and its AllocatedPercentage is
        /// left as it was.
        /// </summary>
        private IList<ElementViewModel> CreateChildrenElements(Fund fund, string securePolicyNumber, Action<string> onInput, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            var elementViewModels = new List<ElementViewModel>
            {
                new ElementDetailsActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(url => FundFactSheetCommand(fund.FactSheetUrl, onActionTag)),
                    GetFundTitle(fund), null,
                    ElementTextStyle.Bold,
                    DetailsActionStyleType.Arrow,
                    ElementMargins.ExternalExternalExternalInternal())
            };

            if (!fund.IsSoftClosed)
            {
                AddOpenFundElements(fund, securePolicyNumber, onInput, onActionTag, elementViewModels);
            }
            else
            {
                elementViewModels.Add(new ElementTextViewModel(_resources.SoftClosedText, ElementTextStyle.Bold,
                    ElementMargins.ExternalNoneExternalInternal()));
            }

            return elementViewModels;
        }

        private void AddOpenFundElements(Fund fund, string securePolicyNumber, Action<string> onInput, Action<SinglePaymentFundAllocationEventType> onActionTag, IList<ElementViewModel> elementViewModels)
        {
            // Only the first risk entry counts. A null Risks list, an empty list or a score of 0
            // all yield 0, and 0 hides the risk row.
            var riskLevel = fund.Risks?.FirstOrDefault()?.RiskScore ?? 0;
            if (riskLevel != 0)
            {
                // The value text inserts the score into RiskLevelFormat, and the link labelled
                // RiskLevel opens the description popup for that same score.
                elementViewModels.Add(new ElementTitleValueViewModel(_resources.RiskLevel,
                    string.Format(_resources.RiskLevelFormat, riskLevel),
                    new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new KeyValuePair<string, IAsyncCommand>(_resources.RiskLevel,
                            new NonMvvmCrossAsyncCommand(() => FundRiskLevelCommand(riskLevel, onActionTag)))
                    }, ElementTitleValueStyle.Default, ElementTitleValueOptions.MultilineContent,
                    ElementMargins.ExternalInternalExternalExternal()));
            }

            // The chip, when created, sits between the risk row and the divider.
            if (TryCreateCaveatChipViewModel(fund, securePolicyNumber, onActionTag, out var caveatChipViewModel))
            {
                elementViewModels.Add(caveatChipViewModel);
            }
            // The divider is added whether or not a chip was created.
            elementViewModels.Add(new ElementDividerViewModel(ElementMargins.ExternalNone()));

            elementViewModels.Add(new ElementTextViewModel(_resources.FundPercentInputHeader, ElementTextStyle.Header,
                ElementMargins.ExternalExternalExternalInternal()));

            // A missing suggestion becomes 0.
            var suggestedAllocation = fund.SuggestedAllocation.GetValueOrDefault();
            // Building the view model writes the suggestion back into the fund, so the model holds
            // the same starting allocation as the prefilled field before the user types anything.
            fund.AllocatedPercentage = suggestedAllocation;
            // A zero allocation shows an empty field with the hint instead of "0", while a
            // suggestion of 25 shows "25". The text comes from decimal.ToString under the current
            // culture, and edits reach onInput as strings within the 0 to 100 bounds.
            elementViewModels.Add(new ElementPercentageInputViewModel(
                suggestedAllocation == default(decimal) ? string.Empty : suggestedAllocation.ToString(),
                _resources.AllocationMyMoneyEntryHint, onInput,
                ElementMargins.ExternalNoneExternalExternal(), MinimumPercentage, 100));
        }

        /// <summary>
        /// At most one chip is made. A non-empty closure date takes priority over caveats, and when
        /// neither is present the method returns false with a null chip.
        /// </summary>
        private bool TryCreateCaveatChipViewModel(Fund fund, string securePolicyNumber, Action<SinglePaymentFundAllocationEventType> onActionTag, out ElementActionChipViewModel caveatChipViewModel)
        {
            if (fund.ClosureDate.IsNotNullOrEmpty())
            {
                caveatChipViewModel = new ElementActionChipViewModel(_resources.CaveatChipText,
                    ContextualStatus.Information,
                    new NonMvvmCrossAsyncCommand(() => ShowClosureImminentAlert(fund.ClosureDate, securePolicyNumber, onActionTag)),
                    ElementMargins.ExternalInternal());
                return true;
            }

            if (fund.Caveats.IsNotNullOrEmpty())
            {
                caveatChipViewModel = new ElementActionChipViewModel(_resources.CaveatChipText,
                    ContextualStatus.Information,
                    new NonMvvmCrossAsyncCommand(() => ShowCaveatAlert(fund.Caveats, onActionTag)),
                    ElementMargins.ExternalInternal());
                return true;
            }

            caveatChipViewModel = null;
            return false;
        }

        /// <summary>
        /// The closure date is inserted into the content format, and the link inside the message
        /// starts the FAQ navigation. The OK button has no command, and the method returns a
        /// completed task right after asking the presenter to show the alert.
        /// </summary>
        private Task ShowClosureImminentAlert(string closureDate, string securePolicyNumber, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            onActionTag.Invoke(SinglePaymentFundAllocationEventType.CaveatTapped);
            IList<KeyValuePair<string, IAsyncCommand>> hyperlink = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.CaveatClosureImminentContentLink, new NonMvvmCrossAsyncCommand(() => PerformFaqNavigation(securePolicyNumber)))
            };
            var message = string.Format(_resources.CaveatClosureImminentContentFormat, closureDate);
            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(_resources.CaveatPopupTitleGeneric, ElementTextStyle.Header),
                    new ElementLinksViewModel(hyperlink, message, true, null, ElementTextStyle.Bold)
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null),
            };
            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Descriptions are fetched again on every tap. A caveat with no matching description, or
        /// with null content, is skipped, so the popup can end up holding only its title.
        /// </summary>
        private async Task ShowCaveatAlert(IEnumerable<Caveats> caveats, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            onActionTag.Invoke(SinglePaymentFundAllocationEventType.CaveatTapped);
            var elements = new List<ElementViewModel>
            {
                new ElementTextViewModel(_resources.CaveatPopupTitleGeneric, ElementTextStyle.Header)
            };

            var paymentDescriptions = await _pensionDetailsDataBehavior.GetPaymentDescriptions();
            foreach (var caveat in caveats)
            {
                // The first description whose Caveat equals this caveat is used; ResultData and
                // CaveatDescriptions are read without null checks.
                var caveatDescription = paymentDescriptions.ResultData.CaveatDescriptions.FirstOrDefault(x => x.Caveat == caveat);
                if (caveatDescription?.Content != null)
                {
                    elements.Add(new ElementTextViewModel(caveatDescription.Content, ElementTextStyle.Bold));
                }
            }

            var alertViewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = elements,
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, null),
            };
            _simplePopupPresenter.ShowElementBasedAlert(alertViewModel);
        }

        /// <summary>
        /// Shows a simple title and message alert whose OK command does nothing but complete.
        /// </summary>
        private Task ShowAlert(string title, string message)
        {
            var alertViewModel = new AlertViewModel
            {
                Title = title,
                Message = message,
                NeutralAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok, new NonMvvmCrossAsyncCommand(() => Task.CompletedTask))
            };
            _simplePopupPresenter.ShowAlert(alertViewModel);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The tag is sent before the fetch, so it is recorded even when no popup follows.
        /// </summary>
        private async Task FundRiskLevelCommand(int riskScore, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            onActionTag?.Invoke(SinglePaymentFundAllocationEventType.FundRiskLevelTapped);
            var paymentDescriptions = await _pensionDetailsDataBehavior.GetPaymentDescriptions();
            var riskLevelDescription = paymentDescriptions.ResultData.FundRiskLevelsDescriptions.FirstOrDefault(x => x.RiskScore == riskScore);
            // No popup appears when no description has this score or when the matching description
            // has null content.
            if (riskLevelDescription != null && riskLevelDescription.Content != null)
            {
                await ShowAlert(_resources.RiskLevelPopupTitle, riskLevelDescription.Content);
            }
        }

        /// <summary>
        /// With a null url, the tap is only tagged and no page opens.
        /// </summary>
        private Task FundFactSheetCommand(string url, Action<SinglePaymentFundAllocationEventType> onActionTag)
        {
            onActionTag.Invoke(SinglePaymentFundAllocationEventType.FundFactSheetTapped);
            if (url != null)
            {
                _webNavigator.OpenUrlInternally(url);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Inserts securePolicyNumber into FaqPathFormat and requests an authenticated web journey
        /// for that path. Only a Completed result opens the returned address in the in-app browser;
        /// any other status ends silently here.
        /// </summary>
        private async Task PerformFaqNavigation(string securePolicyNumber)
        {
            string path = string.Format(PensionPaths.FaqPathFormat, securePolicyNumber);
            var webJourneyResult = await _webDeepLinkJourneyBehavior.GetAuthenticatedWebJourney(path);

            if (webJourneyResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Completed)
            {
                _webNavigator.OpenUrlInternally(webJourneyResult.Uri.AbsoluteUri);
            }
        }

        private string GetFundTitle(Fund fund)
        {
            // The placeholder is used when the fund name is null or empty.
            return fund.FundName.IsNotNullOrEmpty() ? fund.FundName : _resources.FundNamePlaceholder;
        }
    }
}
