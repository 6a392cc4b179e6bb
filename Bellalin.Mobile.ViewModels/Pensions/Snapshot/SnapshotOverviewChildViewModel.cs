/*
 * Builds the overview header that states how many years the pension has run and what its fund is
 * worth. SetUp reads the stored snapshot session to get the policy number and fetches that
 * policy's snapshot report through the pension snapshot behavior. It then formats the report's
 * valuation into PensionDurationAndFundValueHeader. The header stays null until SetUp has run.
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
    public class SnapshotOverviewChildViewModel : BaseChildViewModel, ISnapshotOverviewChildViewModel
    {
        private const string AnimationFileName = "SnapshotOverviewAnimation.json";
        private Tuple<string, string> _pensionDurationAndFundValueHeader;
        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;

        /// <summary>
        /// A new animation view model is built on every read, so two reads return two distinct
        /// instances.
        /// </summary>
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName, repeatAnimation: false);

        /// <summary>
        /// Item1 holds the whole formatted sentence and Item2 repeats only the currency part that
        /// is inside it.
        /// </summary>
        public Tuple<string, string> PensionDurationAndFundValueHeader
        {
            get => _pensionDurationAndFundValueHeader;
            private set => this.SetPropertyIfChanged(ref _pensionDurationAndFundValueHeader, value);
        }

        public SnapshotOverviewChildViewModel(IPensionSnapshotBehavior pensionSnapshotBehavior,
                                              IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        public void SetUp()
        {
            // Both lookups are waited on synchronously, so the header is already set when SetUp
            // returns.
            var session = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();
            var valuation = _pensionSnapshotBehavior.GetSnapshotReport(session.SecurePolicyNumber, true).GetAwaiter().GetResult().ResultData.Report.Report.Valuation;

            // Only counts above one take the plural unit. For example, 3 gives "3" plus the Years
            // string, while both 1 and 0 take the Year string.
            var years = valuation.NumberOfYears > 1
                ? $"{valuation.NumberOfYears} {SnapshotStrings.Years}"
                : $"{valuation.NumberOfYears} {SnapshotStrings.Year}";
            // The currency text is computed once and used both inside the sentence and on its own
            // as Item2.
            var fundValue = valuation.FundValue.ToCurrencyString();
            var value = string.Format(SnapshotStrings.PensionDurationAndFundValueFormat, years, fundValue);
            PensionDurationAndFundValueHeader = new Tuple<string, string>(value, fundValue);
        }
    }
}
