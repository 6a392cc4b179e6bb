using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Gps.Locator
{
    /// <summary>
    /// Watches for the device leaving its region in the background, publishing an event when it does.
    /// </summary>
    public interface IPassiveGpsLocator
    {
        GpsAvailability GpsAvailability { get; }

        bool IsLocating { get; }

        Task Start();

        Task Stop();
    }
}
