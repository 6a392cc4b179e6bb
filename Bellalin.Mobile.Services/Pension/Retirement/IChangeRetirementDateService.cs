using System;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Services.Pension.Retirement
{
    /// <summary>
    /// Fetches the caveats of changing a policy's retirement date, and changes it.
    /// </summary>
    public interface IChangeRetirementDateService
    {
        Task<ServiceResult<ChangeRetirementDateCaveatsResult>> GetCaveatsAsync(string securePolicyNumber, CancellationToken cancellationToken);

        Task<ServiceResult> ChangeRetirementDateAsync(string securePolicyNumber, DateTime newRetirementDate, CancellationToken cancellationToken);
    }
}
