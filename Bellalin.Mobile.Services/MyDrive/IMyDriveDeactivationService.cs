using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.MyDrive
{
    /// <summary>
    /// Deactivates the driving-behaviour feature.
    /// </summary>
    public interface IMyDriveDeactivationService
    {
        Task<ServiceResult> Deactivate(CancellationToken cancellationToken);
    }
}
