/*
 * Declares adding, listing and removing trusted devices, each returning its payload inside a
 * Result wrapper; removal takes a device id string and yields Result<bool>.
 */
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.TrustDevice;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.TrustDevice
{
    public interface ITrustedDeviceBehavior
    {
        Task<Result<AddTrustedDeviceResult>> AddTrustedDevice();

        Task<Result<GetTrustedDeviceResult>> GetTrustedDevices();

        Task<Result<bool>> RemoveTrustedDevice(string trustedDeviceId);
    }
}
