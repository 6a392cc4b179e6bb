using System.Threading.Tasks;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Components.Gps.Locator
{
    /// <summary>
    /// Follows the device's position while started, publishing each location on the event bus.
    /// </summary>
    public interface IActiveGpsLocator
    {
        GpsAvailability GpsAvailability { get; }

        Task<Location> GetCurrentLocation();

        void Start();

        void Stop();
    }
}
