/*
 * Declares one cancellable call whose report arrives wrapped in a service result.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Snapshot
{
    /// <summary>
    /// Fetches a pension snapshot report.
    /// </summary>
    public interface IPensionSnapshotService
    {
        /// <summary>
        /// The policy is picked by its secure policy number.
        /// </summary>
        Task<ServiceResult<PensionSnapshotResult>> GetSnapshotReport(string securePolicyNumber, CancellationToken cancellationToken);
    }
}
