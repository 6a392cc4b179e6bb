using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Motor.Models;

namespace Bellalin.Mobile.Services.Motor.VehicleLookup
{
    /// <summary>
    /// Looks up vehicles by registration number.
    /// </summary>
    public interface IVehicleLookupService
    {
        Task<ServiceResult<VehicleLookupResult>> GetVehiclesAsync(string registrationNumber, CancellationToken cancellationToken);
    }
}
