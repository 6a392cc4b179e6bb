/*
 * Builds the retirement income part of a pension snapshot. SetUp reads the stored snapshot
 * session, fetches its report, and turns the low, mid and high projections into a table of three
 * yearly estimates. It also prepares the formatted texts that a "how we work this out" popup
 * needs. Those texts are captured by the command that SetUp creates, so the popup shows values
 * from the latest SetUp call. Running that command raises PopupShown and then hands a long element
 * list to the popup presenter. The constructor loads nothing, so the table and the command stay
 * null until SetUp runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotRetirementIncomePotentialChildViewModel : BaseChildViewModel, ISnapshotRetirementIncomePotentialChildViewModel
    {
        private readonly ISimplePopupPresenter _popupPresenter;
        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;
        /// <summary>
        /// Animation asset name. ElementAnimationViewModel wraps it in a new view model on every
        /// read, so two reads give two separate instances.
        /// </summary>
        private const string AnimationFileName = "SnapshotRetirementIncomeAnimation.json";
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName);

        /// <summary>
        /// Raised on each run of HowWeWorkThisOutCommand, with empty event args, before the popup
        /// is built or shown.
        /// </summary>
        public event EventHandler PopupShown;

        /// <summary>
        /// Backing fields for the two bound properties. Their setters are private, so only SetUp
        /// assigns them, and it does so through SetPropertyIfChanged.
        /// </summary>
        private ElementProjectionTableViewModel _elementProjectionTableViewModel;
        private IAsyncCommand _howWeWorkThisOutCommand;

        public IAsyncCommand HowWeWorkThisOutCommand
        {
            get => _howWeWorkThisOutCommand;
            private set => SetPropertyIfChanged(ref _howWeWorkThisOutCommand, value);
        }

        public ElementProjectionTableViewModel ElementProjectionTableViewModel
        {
            get => _elementProjectionTableViewModel;
            private set => SetPropertyIfChanged(ref _elementProjectionTableViewModel, value);
        }

        /// <summary>
        /// Stores the three dependencies only; no repository or report work happens here.
        /// </summary>
        public SnapshotRetirementIncomePotentialChildViewModel(
            ISimplePopupPresenter popupPresenter,
            IPensionSnapshotBehavior pensionSnapshotBehavior,
            IBasicRepository<SnapshotSession> snapshotSessionRepository
        )
        {
            _popupPresenter = popupPresenter;
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        /// <summary>
        /// Must run before the table or the command is read. It waits on two async calls in turn.
        /// The session has to load first because its SecurePolicyNumber is passed to the report
        /// request.
        /// </summary>
        public void SetUp()
        {
            // GetAwaiter().GetResult() waits synchronously and rethrows the task's own exception
            // rather than wrapping it in an AggregateException. A failed load therefore surfaces
            // from SetUp directly.
            var snapshotSession = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();

            var snapshotGenerationResponse = _pensionSnapshotBehavior.GetSnapshotReport(snapshotSession.SecurePolicyNumber, true).GetAwaiter().GetResult();

            // The report is reached through ResultData and then Report twice; every one of these
            // levels must be present for SetUp to finish.
            var snapshotReport = snapshotGenerationResponse.ResultData.Report.Report;
            var snapshotProjections = snapshotReport.Projections;

            // Growth rates are formatted here, not when the popup opens, and are used only as
            // value strings for the popup's three rate rows.
            var lowGrowth = string.Format(SnapshotStrings.PercentageFormat, snapshotProjections.LowProjection.GrowthRate);
            var mediumGrowth = string.Format(SnapshotStrings.PercentageFormat, snapshotProjections.MidProjection.GrowthRate);
            var highGrowth = string.Format(SnapshotStrings.PercentageFormat, snapshotProjections.HighProjection.GrowthRate);

            // Both texts come from the same report: the minimum projected retirement age and the
            // total yearly contribution, each put into its own format string.
            var retirementAgeEstimateText = string.Format(SnapshotStrings.RetirementAgeEstimateFormat, snapshotProjections.MinimumProjectedRetirementAge);
            var yearlyContributionText = string.Format(SnapshotStrings.TotalYearlyContributionFormat, snapshotReport.Contribution.TotalContribution);

            // Each estimate pairs its header with a two-line value. The value is the yearly income
            // from ToCurrencyString called with 0 and the "en-GB" culture name, then a line break,
            // then the per-year text. The same pattern repeats for the mid and high estimates.
            var lowEstimate = new KeyValuePair<string, string>(
                SnapshotStrings.LowEstimationHeader,
                    snapshotProjections.LowProjection.YearlyRetirementIncome.ToCurrencyString(0, "en-GB")
                    + Environment.NewLine
                    + SnapshotStrings.PerYear);

            var mediumEstimate = new KeyValuePair<string, string>(
                SnapshotStrings.MediumEstimationHeader,
                    snapshotProjections.MidProjection.YearlyRetirementIncome.ToCurrencyString(0, "en-GB")
                    + Environment.NewLine
                    + SnapshotStrings.PerYear);

            var highEstimate = new KeyValuePair<string, string>(
                SnapshotStrings.HighEstimationHeader,
                    snapshotProjections.HighProjection.YearlyRetirementIncome.ToCurrencyString(0, "en-GB")
                    + Environment.NewLine
                    + SnapshotStrings.PerYear);

            // The per-year text is passed again as the table's fourth argument, separately from
            // the copies already inside each estimate value.
            ElementProjectionTableViewModel = new ElementProjectionTableViewModel(
                lowEstimate,
                mediumEstimate,
                highEstimate,
                SnapshotStrings.PerYear);

            // The lambda captures the five strings from this call. Calling SetUp again replaces
            // the command, and with it the captured values.
            HowWeWorkThisOutCommand = new NonMvvmCrossAsyncCommand(() => ShowWeWorkThisOutAction(retirementAgeEstimateText, yearlyContributionText, lowGrowth, mediumGrowth, highGrowth));
        }

        /// <summary>
        /// Returns a completed task; raising the event and handing the popup to the presenter both
        /// happen synchronously before it returns.
        /// </summary>
        private Task ShowWeWorkThisOutAction(string retirementAgeEstimateText, string yearlyContributionsText, string lowGrowthValue, string mediumGrowthValue, string highGrowthValue)
        {
            PopupShown?.Invoke(this, EventArgs.Empty);

            // The list runs in this order: intro text, heading, then four approval-marked rows for
            // retirement age, yearly contributions and two fixed texts. After those come the
            // growth rates header, the low, medium and high rate rows, and two disclaimers. The
            // single Close button carries no command.
            var popup = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(
                        SnapshotStrings.HowWeWorkThisOutText,
                        ElementTextStyle.Small,
                        new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.None)
                    ),
                            
                    new ElementTextViewModel(
                        SnapshotStrings.PotentialIncomeEstimatesText,
                        ElementTextStyle.Heading,
                        ElementMargins.External()
                    ),
                            
                    new ElementConfirmableTextViewModel(
                        retirementAgeEstimateText,
                        null,
                        null,
                        ConfirmationStatus.Approval,
                        ElementTextStyle.Heading,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new ElementConfirmableTextViewModel(
                        yearlyContributionsText,
                        null,
                        null,
                        ConfirmationStatus.Approval,
                        ElementTextStyle.Heading,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new ElementConfirmableTextViewModel(
                        SnapshotStrings.SingleLifeAnnuityText,
                        null,
                        null,
                        ConfirmationStatus.Approval,
                        ElementTextStyle.Heading,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new ElementConfirmableTextViewModel(
                        SnapshotStrings.TaxFreeLumpSumText,
                        null,
                        null,
                        ConfirmationStatus.Approval,
                        ElementTextStyle.Heading,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new ElementTextViewModel(
                        SnapshotStrings.GrowthRatesHeaderText,
                        ElementTextStyle.Heading,
                        new ElementMargins(ElementMargin.Medium, ElementMargin.ExtraSmall, ElementMargin.Medium, ElementMargin.None)
                    ),
                            
                    new Presentation.Elements.Details.ElementTitleValueViewModel(
                        SnapshotStrings.LowGrowthRateText,
                        lowGrowthValue,
                        null,
                        Presentation.Elements.Details.ElementTitleValueStyle.Regular,
                        Presentation.Elements.Details.ElementTitleValueOptions.None,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new Presentation.Elements.Details.ElementTitleValueViewModel(
                        SnapshotStrings.MediumGrowthRateText,
                        mediumGrowthValue,
                        null,
                        Presentation.Elements.Details.ElementTitleValueStyle.Regular,
                        Presentation.Elements.Details.ElementTitleValueOptions.None,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new Presentation.Elements.Details.ElementTitleValueViewModel(
                        SnapshotStrings.HighGrowthRateText,
                        highGrowthValue,
                        null,
                        Presentation.Elements.Details.ElementTitleValueStyle.Regular,
                        Presentation.Elements.Details.ElementTitleValueOptions.None,
                        ElementMargins.ExternalInternalExternalNone()
                    ),

                    new ElementTextViewModel(
                        SnapshotStrings.EstimatedMaturityValueDisclaimerText,
                        ElementTextStyle.Heading,
                        ElementMargins.ExternalInternalExternalNone()
                    ),
                            
                    new ElementTextViewModel(
                        SnapshotStrings.EstimatedMaturityValueTaxableDisclaimerText,
                        ElementTextStyle.Heading,
                        ElementMargins.ExternalInternalExternalNone()
                    )
                },

                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Close, null)
            };

            _popupPresenter.ShowElementBasedAlert(popup);

            return Task.CompletedTask;
        }
    }
}
