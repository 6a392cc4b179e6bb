using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Maps a trip of the platform's trip detection SDK to the app's trip.
    /// </summary>
    public interface INativeTripMapper<in TNativeTrip>
    {
        MyDriveTrip GetTrip(TNativeTrip nativeTrip);
    }
}
