using Bellalin.Mobile.Services.Pension.Model;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    /// <summary>
    /// Fetches the projection of a pension policy.
    /// </summary>
    public interface IPredictionService
    {
        Task<ServiceResult<ProjectionResult>> GetProjectionAsync(string securePolicyNumber, CancellationToken cancellationToken);
    }
}
