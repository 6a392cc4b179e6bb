using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.MyDrive
{
    /// <summary>
    /// Exchanges an unsigned driving-behaviour session token for a signed one.
    /// </summary>
    public interface IMyDriveSessionCreationService
    {
        Task<ServiceResult<MyDriveSessionCreationResult>> CreateSession(string unsignedSessionJsonWebToken, CancellationToken cancellationToken);
    }
}
