/*
 * Fetches a pension snapshot report and the policies that are eligible for snapshots.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface IPensionSnapshotBehavior
    {
        /// <summary>
        /// cachedOnly is true when callers omit it.
        /// </summary>
        Task<Result<PensionSnapshotResult>> GetSnapshotReport(string securePolicyNumber, bool cachedOnly = true);

        /// <summary>
        /// workplaceArrangementCode is null when callers omit it.
        /// </summary>
        Task<SnapshotEligiblePolicies> GetSnapshotEligiblePolicies(string workplaceArrangementCode = null);
    }
}
