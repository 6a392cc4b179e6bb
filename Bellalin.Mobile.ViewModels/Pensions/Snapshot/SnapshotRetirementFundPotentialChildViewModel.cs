/*
 * Shows three projected fund values at retirement and a popup that explains how they were worked
 * out. SetUp fetches the policy's snapshot report, using the policy number from the stored
 * snapshot session. It turns the low, mid and high projections into currency values for
 * ElementProjectionTableViewModel. It also preformats the growth rates and an explanatory
 * sentence, which GoToHowWeWorkThisOutCommand captures. Running that command raises PopupShown and
 * then hands an element-based alert to the popup presenter. SetUp must run before the table or the
 * command is used, since both are null until then.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    /// <summary>
    /// Snapshot retirement fund potential child view model.
    /// </summary>
    public class SnapshotRetirementFundPotentialChildViewModel : BaseChildViewModel, ISnapshotRetirementFundPotentialChildViewModel
    {
        private const string AnimationFileName = "SnapshotRetirementFundAnimation.json";
        private ElementProjectionTableViewModel _elementProjectionTableViewModel;
        private IAsyncCommand _goToHowWeWorkThisOutCommand;
        private readonly ISimplePopupPresenter _popupPresenter;
        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;

        /// <inheritdoc />
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName, repeatAnimation: false);

        /// <inheritdoc />
        public event EventHandler PopupShown;

        /// <inheritdoc />
        public IAsyncCommand GoToHowWeWorkThisOutCommand
        {
            // Assigned only in SetUp. Each SetUp call replaces the command with one that captures
            // the newly formatted strings.
            get => _goToHowWeWorkThisOutCommand;
            private set => this.SetPropertyIfChanged(ref _goToHowWeWorkThisOutCommand, value);
        }


        /// <inheritdoc />
        public ElementProjectionTableViewModel ElementProjectionTableViewModel
        {
            // Built in SetUp from three heading/value pairs and null before that.
            get => _elementProjectionTableViewModel;
            private set => this.SetPropertyIfChanged(ref _elementProjectionTableViewModel, value);
        }


        /// <inheritdoc />
        public SnapshotRetirementFundPotentialChildViewModel(ISimplePopupPresenter popupPresenter,
                                                       IPensionSnapshotBehavior pensionSnapshotBehavior,
                                                       IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _popupPresenter = popupPresenter;
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }


        /// <summary>
        /// Waits synchronously for the session and report lookups, then derives every displayed
        /// string at once, so the popup later needs no further lookups.
        /// </summary>
        public void SetUp()
        {
            var session = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();
            var report = _pensionSnapshotBehavior.GetSnapshotReport(session.SecurePolicyNumber, true).GetAwaiter().GetResult().ResultData.Report.Report;

            // All three projections are read without null checks. The journey offers this step
            // only when a retirement age is set and Projections is not null.
            SnapshotProjections projection = report.Projections;
            var lowFundValue = projection.LowProjection.FundValueAtRetirementAge.ToCurrencyString();
            var mediumFundValue = projection.MidProjection.FundValueAtRetirementAge.ToCurrencyString();
            var highFundValue = projection.HighProjection.FundValueAtRetirementAge.ToCurrencyString();
            // Each growth rate goes through the shared percentage format. The resulting strings
            // are kept by the command closure, so the popup shows the rates as they stood at
            // SetUp.
            var lowGrowth = string.Format(SnapshotStrings.PercentageFormat, projection.LowProjection.GrowthRate);
            var mediumGrowth = string.Format(SnapshotStrings.PercentageFormat, projection.MidProjection.GrowthRate);
            var highGrowth = string.Format(SnapshotStrings.PercentageFormat, projection.HighProjection.GrowthRate);
            // Math.Abs turns the total contribution positive before currency formatting. For
            // example, a stored total of -12000 appears as the currency form of 12000. The
            // sentence also names the minimum projected retirement age.
            var threeContentValue = string.Format(SnapshotStrings.ThreeEstimatesFormat,
                projection.MinimumProjectedRetirementAge, Math.Abs(report.Contribution.TotalContribution).ToCurrencyString());

            // Each pair holds an estimate heading as its key and the matching fund value as its
            // value. The table receives them in low, medium, high order.
            var lowValuesKeypair = new KeyValuePair<string, string>(SnapshotStrings.LowEstimationHeader, lowFundValue);
            var mediumValuesKeypair = new KeyValuePair<string, string>(SnapshotStrings.MediumEstimationHeader, mediumFundValue);
            var highValuesKeypair = new KeyValuePair<string, string>(SnapshotStrings.HighEstimationHeader, highFundValue);
            ElementProjectionTableViewModel = new ElementProjectionTableViewModel(
                lowValuesKeypair, 
                mediumValuesKeypair, 
                highValuesKeypair,
                null);

            // The lambda closes over the local strings, so every run of the command reuses them
            // instead of reading the report again.
            GoToHowWeWorkThisOutCommand =
                new NonMvvmCrossAsyncCommand(() => ShowWeWorkThisOutAction(lowGrowth, mediumGrowth, highGrowth, threeContentValue));
        }

        private Task ShowWeWorkThisOutAction(string lowGrowthValue, string mediumGrowthValue, string highGrowthValue, string threeContentValue)
        {
            // PopupShown fires before the alert is built and presented, so listeners are notified
            // first.
            PopupShown?.Invoke(this, EventArgs.Empty);
            // Elements run top to bottom: the title, the three-estimates sentence, the growth-rate
            // heading, one title/value row per rate in low, medium, high order, then the
            // not-guaranteed note. The only button is labelled Close and has no command attached.
            var viewModel = new ElementBasedAlertViewModel
            {
                ElementViewModels = new List<ElementViewModel>
                {
                    new ElementTextViewModel(PensionStrings.HowWeWorkedThisOutTitle, ElementTextStyle.Heading, ElementMargins.External()),
                    new ElementTextViewModel(threeContentValue, ElementTextStyle.Body, ElementMargins.External()),
                    new ElementTextViewModel(SnapshotStrings.GrowthRatesHeaderText, ElementTextStyle.Body, ElementMargins.External()),
                    new ElementTitleValueViewModel(SnapshotStrings.LowGrowthRateText, lowGrowthValue,
                        style: ElementTitleValueStyle.Detail3, elementMargins: ElementMargins.ExternalNoneExternalInternal()),
                    new ElementTitleValueViewModel(SnapshotStrings.MediumGrowthRateText, mediumGrowthValue,
                        style: ElementTitleValueStyle.Detail3, elementMargins: ElementMargins.ExternalNoneExternalInternal()),
                    new ElementTitleValueViewModel(SnapshotStrings.HighGrowthRateText, highGrowthValue,
                        style: ElementTitleValueStyle.Detail3, elementMargins: ElementMargins.ExternalNoneExternalInternal()),
                    new ElementTextViewModel(PensionStrings.TheseAreNotGuaranteedContent, ElementTextStyle.Body, ElementMargins.External())
                },
                NeutralAction =
                    new Tuple<string, IAsyncCommand>(CommonStrings.Close, null)
            };
           _popupPresenter.ShowElementBasedAlert(viewModel);
            // The work above is synchronous, so an already completed task is returned to satisfy
            // the Task-returning delegate that the command wraps.
            return Task.CompletedTask;
        }


    }
}
