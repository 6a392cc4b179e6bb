/*
 * Builds the header that states the policy's current retirement age. SetUp reads the stored
 * snapshot session for the policy number and fetches that policy's snapshot report through the
 * pension snapshot behavior. It then formats BasicInformation.RetirementAge twice: first as a bare
 * value, then wrapped in the full header sentence. Because the lookups are waited on
 * synchronously, CurrentRetirementAgeHeader is set before SetUp returns and is null before that.
 */
using System;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotRetirementAgeChildViewModel : BaseChildViewModel, ISnapshotRetirementAgeChildViewModel
    {
        private const string AnimationFileName = "SnapshotRetirementAgeAnimation.json";
        private  Tuple<string, string> _currentRetirementAgeHeader;
        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName, repeatAnimation: false);

        public Tuple<string, string> CurrentRetirementAgeHeader
        {
            get => _currentRetirementAgeHeader;
            private set => this.SetPropertyIfChanged(ref _currentRetirementAgeHeader, value);
        }
              
        public SnapshotRetirementAgeChildViewModel(IPensionSnapshotBehavior pensionSnapshotBehavior, 
                                                   IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        public void SetUp()
        {
            var session = _snapshotSessionRepository.Get<SnapshotSession>().GetAwaiter().GetResult();
            var report = _pensionSnapshotBehavior.GetSnapshotReport(session.SecurePolicyNumber, true).GetAwaiter().GetResult().ResultData.Report.Report;
            // RetirementAge is nullable. The journey adds this step only when the age has a value,
            // but string.Format would render a null age as an empty string.
            var retirementAge = report.BasicInformation.RetirementAge;
            var value = string.Format(SnapshotStrings.CurrentRetirementAgeHeaderValueFormat, retirementAge);
            // Item1 is the header sentence with the value placed inside it, and Item2 is that same
            // value alone.
            CurrentRetirementAgeHeader = new Tuple<string, string>(string.Format(SnapshotStrings.CurrentRetirementAgeHeaderFormat, value), value);
        }
    }
}
