/*
 * Builds the ordered list of snapshot steps a user walks through for one policy.
 * GetJourneyForPolicy fetches the policy's snapshot report through the injected pension snapshot
 * behavior. When that report is present, GetCompleteJourney places the fixed steps around optional
 * retirement steps chosen by AddRetirementProjection. A built journey always starts with the step
 * from GetInitialStep and always ends with Advice then ExploreMore.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotJourneyBehavior : ISnapshotJourneyBehavior
    {
        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;

        public SnapshotJourneyBehavior(IPensionSnapshotBehavior pensionSnapshotBehavior)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
        }

        public SnapshotStepType GetInitialStep()
        {
            return SnapshotStepType.Introduction;
        }

        public async Task<IList<SnapshotStepType>> GetJourneyForPolicy(string securePolicyNumber)
        {
            var cachedResult = await _pensionSnapshotBehavior.GetSnapshotReport(securePolicyNumber, true);
            var snapshotReport = cachedResult.ResultData.Report?.Report;
            // Returns null rather than an empty list when the response carries no inner report, so
            // callers must check for null before walking the journey.
            return snapshotReport != null ? GetCompleteJourney(snapshotReport) : null;
        }

        private IList<SnapshotStepType> GetCompleteJourney(Report snapshotReport)
        {
            var journey = new List<SnapshotStepType>
            {
                GetInitialStep(),
                SnapshotStepType.Overview,
                SnapshotStepType.Contributions,
                SnapshotStepType.Funds,
                SnapshotStepType.Investments
            };

            // Retirement steps appear only when a retirement age is set. For example, with an age
            // and projections the journey has ten steps: the five fixed ones, RetirementAge,
            // FundPotential, IncomePotential, Advice and ExploreMore. With no age it has seven.
            if (snapshotReport.BasicInformation.RetirementAge.HasValue)
            {
                AddRetirementProjection(snapshotReport, journey);
            }

            journey.Add(SnapshotStepType.Advice);
            journey.Add(SnapshotStepType.ExploreMore);
            
            return journey;
        }

        private static void AddRetirementProjection(Report snapshotReport, ICollection<SnapshotStepType> journey)
        {
            journey.Add(SnapshotStepType.RetirementAge);
            // Without projections the journey keeps RetirementAge but leaves out the two potential
            // steps, because those steps read projection values.
            if (snapshotReport.Projections == null)
                return;

            journey.Add(SnapshotStepType.FundPotential);
            journey.Add(SnapshotStepType.IncomePotential);
        }
    }
}
