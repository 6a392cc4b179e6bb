/*
 * Prepares the investments page of the pension snapshot from the report for the policy in the
 * stored SnapshotSession. SetUp reads the session and report synchronously and formats the
 * absolute growth as a whole-unit en-GB currency string. It then picks gain or loss wording by the
 * sign of the growth. The result sets the header pair, the growth flag and, for a loss, a
 * disclaimer.
 */
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using System;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotInvestmentsChildViewModel : BaseChildViewModel, ISnapshotInvestmentsChildViewModel
    {
        private const string AnimationFileName = "SnapshotInvestmentsAnimation.json";

        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName, repeatAnimation: false);

        private Tuple<string, string> _currentYearInvestmentsHeader;
        public Tuple<string, string> CurrentYearInvestmentsHeader
        {
            get => _currentYearInvestmentsHeader;
            private set => SetPropertyIfChanged(ref _currentYearInvestmentsHeader, value);
        }

        private bool _hasInvestmentGrown;
        public bool HasInvestmentGrown
        {
            get => _hasInvestmentGrown;
            private set => SetPropertyIfChanged(ref _hasInvestmentGrown, value);
        }

        private string _lossDisclaimerText;
        public string LossDisclaimerText
        {
            get => _lossDisclaimerText;
            private set => SetPropertyIfChanged(ref _lossDisclaimerText, value);
        }

        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;

        public SnapshotInvestmentsChildViewModel(
            IPensionSnapshotBehavior pensionSnapshotBehavior,
            IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        public void SetUp()
        {
            var session = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();

            var testSnapshot = _pensionSnapshotBehavior
                .GetSnapshotReport(session.SecurePolicyNumber, true).GetAwaiter().GetResult();

            var report = testSnapshot.ResultData.Report.Report;
            var investmentGrowth = report.InvestmentGrowth.Growth;
            // The sign is dropped because the gain or loss wording carries it, e.g. -1234 and 1234
            // both format from 1234 with no decimal places.
            var investmentGrowthAmount = Math.Abs(investmentGrowth).ToCurrencyString(0, "en-GB");

            string page1Text;
            string description;

            // Zero counts as growth, which matches the explore-more page, where the loss item
            // appears only below zero.
            if (investmentGrowth >= 0)
            {
                description = string.Format(SnapshotStrings.CurrentYearInvestmentsGainFormat, Environment.NewLine, investmentGrowthAmount);
                page1Text = string.Format(SnapshotStrings.CurrentYearInvestmentsFormat, description);
                HasInvestmentGrown = true;
            }
            else
            {
                description = string.Format(SnapshotStrings.CurrentYearInvestmentsLossFormat, Environment.NewLine, investmentGrowthAmount);
                page1Text = string.Format(SnapshotStrings.CurrentYearInvestmentsFormat, description);
                // Only the loss branch sets the disclaimer text.
                LossDisclaimerText = SnapshotStrings.InvestmentsLossDisclaimer;
                HasInvestmentGrown = false;
            }

            // The header pairs the full sentence with the description that was passed into its
            // format.
            CurrentYearInvestmentsHeader = new Tuple<string, string>(page1Text, description);
        }
    }
}
