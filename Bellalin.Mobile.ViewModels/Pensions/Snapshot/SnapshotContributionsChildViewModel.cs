/*
 * Reads the current snapshot session from the shared repository, fetches the pension snapshot
 * report for its policy number and exposes the year's total contribution as a currency string.
 * That string is paired with a spoken accessibility message and shown alongside a one-shot
 * animation. SetUp blocks on both calls and needs a session to have been stored first.
 */
using System;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotContributionsChildViewModel : BaseChildViewModel, ISnapshotContributionsChildViewModel
    {
        private const string AnimationFileName = "SnapshotContributionsAnimation.json";

        private Tuple<string, string> _currentYearContributionsHeader;

        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;

        /// <summary>
        /// Each read builds a new animation model that plays once.
        /// </summary>
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(animationJson: AnimationFileName, repeatAnimation: false);

        /// <summary>
        /// Item1 is the formatted accessibility message and Item2 the plain currency amount.
        /// </summary>
        public Tuple<string, string> CurrentYearContributionsHeader
        {
            get => _currentYearContributionsHeader;
            private set => this.SetPropertyIfChanged(ref _currentYearContributionsHeader, value);
        }

        public SnapshotContributionsChildViewModel(IPensionSnapshotBehavior pensionSnapshotBehavior, IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        public void SetUp()
        {
            var sessionData = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();
            // Both calls block the calling thread; a null session or null report section throws a
            // NullReferenceException on the next member access.
            var response = _pensionSnapshotBehavior.GetSnapshotReport(sessionData.SecurePolicyNumber, true).GetAwaiter().GetResult();
            var contribution = response.ResultData.Report.Report.Contribution;
            var currentYearAmount = contribution.TotalContribution.ToCurrencyString();
            var accessibilityMessage = string.Format(SnapshotStrings.CurrentYearContributionsFormat, currentYearAmount);
            CurrentYearContributionsHeader = new Tuple<string, string>(accessibilityMessage, currentYearAmount);
        }
    }
}
