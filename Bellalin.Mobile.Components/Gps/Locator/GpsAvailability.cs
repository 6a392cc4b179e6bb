/*
 * Whether the device has GPS, as reported by both locator interfaces.
 */
namespace Bellalin.Mobile.Components.Gps.Locator
{
    public enum GpsAvailability
    {
        NotPresent,
        Present
    }
}
