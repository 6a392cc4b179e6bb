using Android.App;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    /// <summary>
    /// Builds the notifications the trip detection SDK shows while it records a trip.
    /// </summary>
    public interface IMyDriveTripNotificationFactory
    {
        Notification GetTripRecordingStartedNotification();

        Notification GetTripStartedNotification();
    }
}
