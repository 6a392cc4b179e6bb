/*
 * Contract for managing trusted devices: adding a device, listing devices, removing one by id, and
 * updating the trust token. The first three can be cancelled and return service results, while
 * UpdateTrustToken is synchronous and returns nothing.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice
{
    public interface ITrustedDeviceService
    {
        Task<ServiceResult<AddTrustedDeviceServiceResult>> AddTrustedDevice(CancellationToken cancellationToken);

        Task<ServiceResult<GetTrustedDeviceServiceResult>> GetTrustedDevices(CancellationToken cancellationToken);

        Task<ServiceResult<RemoveTrustedDeviceServiceResult>> RemoveTrustedDevice(string trustedDeviceId, CancellationToken cancellationToken);

        void UpdateTrustToken(string trustToken);
    }
}
