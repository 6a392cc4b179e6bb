/*
 * Gives the first snapshot step and, asynchronously, the list of steps for a given policy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotJourneyBehavior
    {
        SnapshotStepType GetInitialStep();

        Task<IList<SnapshotStepType>> GetJourneyForPolicy(string securePolicyNumber);
    }
}
