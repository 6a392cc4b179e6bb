/*
 * Shows a pension's estimated fund values and yearly retirement incomes at low, mid and high
 * growth, read from a projection result already held in a service result cache under the policy's
 * key. SetUp must run first: it reads the cached projection, fills the six display strings and
 * creates both commands, which capture that projection and policy number. The growth-rates command
 * opens a popup that lists the three growth rates, and the popup's link reuses the
 * view-values-online command. That command asks for an authenticated web journey for the policy
 * and, when the request succeeds, opens the returned address inside the app. Two events let a
 * listener react when the popup or the online illustration is shown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Authentication.WebJourney;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class PensionEmvChildViewModel : BaseChildViewModel, IPensionEmvChildViewModel
    {
        private readonly IServiceResultCache _serviceResultCache;
        private readonly ISimplePopupPresenter _popupPresenter;
        private readonly IWebDeepLinkJourneyBehavior _webDeepLinkJourneyBehavior;
        private readonly IWebNavigator _webNavigator;

        private string _estimatedFundValueLow;
        private string _estimatedFundValueMedium;
        private string _estimatedFundValueHigh;
        private string _estimatedIncomeLow;
        private string _estimatedIncomeMedium;
        private string _estimatedIncomeHigh;

        /// <summary>
        /// Both commands stay null until SetUp finds cached projection data, so bindings see no
        /// command before that.
        /// </summary>
        public IAsyncCommand GrowthRatesInfoCommand { get; private set; }
        public IAsyncCommand ViewValuesOnlineCommand { get; private set; }

        /// <summary>
        /// The six estimate strings are written only by SetUp, through the change-checking setter,
        /// and hold currency-formatted amounts; they stay null when no projection is cached.
        /// </summary>
        public string EstimatedFundValueLow
        {
            get { return _estimatedFundValueLow; }
            private set { SetPropertyIfChanged(ref _estimatedFundValueLow, value); }
        }

        public string EstimatedFundValueMedium
        {
            get { return _estimatedFundValueMedium; }
            private set { SetPropertyIfChanged(ref _estimatedFundValueMedium, value); }
        }

        public string EstimatedFundValueHigh
        {
            get { return _estimatedFundValueHigh; }
            private set { SetPropertyIfChanged(ref _estimatedFundValueHigh, value); }
        }

        public string EstimatedIncomeLow
        {
            get { return _estimatedIncomeLow; }
            private set { SetPropertyIfChanged(ref _estimatedIncomeLow, value); }
        }

        public string EstimatedIncomeMedium
        {
            get { return _estimatedIncomeMedium; }
            private set { SetPropertyIfChanged(ref _estimatedIncomeMedium, value); }
        }

        public string EstimatedIncomeHigh
        {
            get { return _estimatedIncomeHigh; }
            private set { SetPropertyIfChanged(ref _estimatedIncomeHigh, value); }
        }

        /// <summary>
        /// Raised at the start of ShowGrowthRatesInfo, before the popup content is built.
        /// </summary>
        public event EventHandler PopupShown;

        /// <summary>
        /// Raised only after the authenticated web journey succeeds, just before the page is
        /// opened.
        /// </summary>
        public event EventHandler PensionIllustrationShown;

        public PensionEmvChildViewModel(
            IServiceResultCache serviceResultCache,
            ISimplePopupPresenter popupPresenter,
            IWebDeepLinkJourneyBehavior webDeepLinkJourneyBehavior,
            IWebNavigator webNavigator)
        {
            _serviceResultCache = serviceResultCache;
            _popupPresenter = popupPresenter;
            _webDeepLinkJourneyBehavior = webDeepLinkJourneyBehavior;
            _webNavigator = webNavigator;
        }

        public void SetUp(string securePolicyNumber)
        {
            // The key joins a fixed prefix and the policy number, so policy 123 is looked up as
            // GetProjection:123; a missing entry and an entry without data both give null.
            string cacheKey = string.Format("GetProjection:{0}", securePolicyNumber);
            ProjectionResult projectionData = _serviceResultCache.GetResult<ProjectionResult>(cacheKey)?.ResultData;

            // Without projection data nothing is assigned, so the commands and estimates keep
            // their earlier values, which are null on a fresh instance.
            if (projectionData != null)
            {
                // The lambdas capture this call's projection and policy number, so the commands
                // act on the data read here even if the cache changes later.
                GrowthRatesInfoCommand =
                    new NonMvvmCrossAsyncCommand(() => ShowGrowthRatesInfo(projectionData));
                ViewValuesOnlineCommand =
                    new NonMvvmCrossAsyncCommand(() => ViewValuesOnline(securePolicyNumber),
                                                 analyticsName: PensionStrings.PensionIllustrationTag);

                EstimatedFundValueLow = projectionData.EstimatedFundValueAtRetirementAgeLow.ToCurrencyString();
                EstimatedFundValueMedium = projectionData.EstimatedFundValueAtRetirementAgeMid.ToCurrencyString();
                EstimatedFundValueHigh = projectionData.EstimatedFundValueAtRetirementAgeHigh.ToCurrencyString();
                EstimatedIncomeLow = projectionData.EstimatedYearlyRetirementIncomeLow.ToCurrencyString();
                EstimatedIncomeMedium = projectionData.EstimatedYearlyRetirementIncomeMid.ToCurrencyString();
                EstimatedIncomeHigh = projectionData.EstimatedYearlyRetirementIncomeHigh.ToCurrencyString();
            }
        }

        /// <summary>
        /// Formats a growth rate with the shared percentage format string; the number is passed as
        /// given, with no scaling.
        /// </summary>
        private static string GetPercentageString(decimal value)
        {
            return string.Format(PensionStrings.PercentageFormat, value);
        }

        private Task ShowGrowthRatesInfo(ProjectionResult projectionResult)
        {
            PopupShown?.Invoke(this, EventArgs.Empty);

            string lowRatePercentage = GetPercentageString(projectionResult.GrowthRateLow);
            string midRatePercentage = GetPercentageString(projectionResult.GrowthRateMid);
            string highRatePercentage = GetPercentageString(projectionResult.GrowthRateHigh);

            // Popup content in display order: a heading, a paragraph whose link runs
            // ViewValuesOnlineCommand, then one title/value row for each growth rate; the single
            // OK button carries a null command.
            var viewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(
                        PensionStrings.EmvVariousGrowthRatesPopupTitle, ElementTextStyle.HeadingLevelThree,
                        ElementMargins.External()),

                    new ElementLinksViewModel(
                        new List<KeyValuePair<string, IAsyncCommand>>
                        {
                            new KeyValuePair<string, IAsyncCommand>(PensionStrings.EmvVariousGrowthRatesPopupContentLinkText, ViewValuesOnlineCommand),
                        },
                        text: PensionStrings.EmvVariousGrowthRatesPopupContent,
                        elementMargins: ElementMargins.ExternalNoneExternalExternal()),

                    new ElementTitleValueViewModel(
                        PensionStrings.EmvLowRatePopupContent, lowRatePercentage,
                        elementMargins: ElementMargins.ExternalNoneExternalInternal()),

                    new ElementTitleValueViewModel(
                        PensionStrings.EmvMidRatePopupContent, midRatePercentage,
                        elementMargins: ElementMargins.ExternalNoneExternalInternal()),

                    new ElementTitleValueViewModel(
                        PensionStrings.EmvHighRatePopupContent, highRatePercentage,
                        elementMargins: ElementMargins.ExternalNoneExternalInternal())
                },
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, null)
            };

            _popupPresenter.ShowElementBasedAlert(viewModel);

            // The popup is shown without awaiting, so the method completes at once with an already
            // finished task.
            return Task.CompletedTask;
        }

        private async Task ViewValuesOnline(string securePolicyNumber)
        {
            var path = string.Format(PensionPaths.EstimatedValueTooltipPathFormat, securePolicyNumber);

            var webJourneyResult = await _webDeepLinkJourneyBehavior.GetAuthenticatedWebJourney(path);

            // Any status other than Success ends the method silently: no event is raised and no
            // page opens.
            if (webJourneyResult.WebDeepLinkJourneyStatus == WebDeepLinkJourneyStatus.Success)
            {
                PensionIllustrationShown?.Invoke(this, EventArgs.Empty);

                _webNavigator.OpenUrlInternally(webJourneyResult.Uri.AbsoluteUri);
            }
        }
    }
}
