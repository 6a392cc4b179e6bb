/*
 * Declares one asynchronous call returning a ServiceResult.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.MyDrive
{
    /// <summary>
    /// Activates the driving-behaviour feature.
    /// </summary>
    public interface IMyDriveActivationService
    {
        /// <summary>
        /// Takes only a cancellation token; what is activated is not named in the call.
        /// </summary>
        Task<ServiceResult<MyDriveActivationServiceResult>> Activate(CancellationToken cancellationToken);
    }
}
