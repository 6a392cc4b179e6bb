/*
 * Adapts the app's IMyDriveTripNotificationFactory to the SDK's ITripNotificationFactory. Each
 * property read calls the wrapped factory again, so a notification is built on every access and
 * none is cached.
 */
using Android.Content;
using Android.Runtime;
using Com.Ixratia.Mobile.Android.Tripdetection;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class TripNotificationFactory : Java.Lang.Object, ITripNotificationFactory
    {
        /// <summary>
        /// This factory is supplied through the constructor and used for both notifications.
        /// </summary>
        private readonly IMyDriveTripNotificationFactory _myDriveTripNotificationFactory;
        
        public TripNotificationFactory(IMyDriveTripNotificationFactory myDriveTripNotificationFactory)
        {
            _myDriveTripNotificationFactory = myDriveTripNotificationFactory;
        }

        public Android.App.Notification TripRecordingStartedNotification
            => _myDriveTripNotificationFactory.GetTripRecordingStartedNotification();

        public Android.App.Notification TripStartedNotification
            => _myDriveTripNotificationFactory.GetTripStartedNotification();
    }
}
