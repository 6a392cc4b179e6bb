/*
 * Registers one high-importance notification channel when constructed, then builds trip
 * notifications on that channel. The two builder methods produce notifications that differ only in
 * their title. The constructor has to run before these notifications are posted, because each
 * builder names the channel only by its id.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.MyDrive;

using Android.Content;
using Android.App;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class MyDriveTripNotificationFactory : IMyDriveTripNotificationFactory
    {
        /// <summary>
        /// The constructor and both builders share this id. Changing it makes the system create a
        /// separate channel instead of reusing the existing one.
        /// </summary>
        private const string ChannelId = "MD";
        private const string ChannelName = "My Drive";
        
        private const string RecordingStartedTitle = "MyDrive trip recording started";
        private const string TripStartedTitle = "MyDrive trip started";
        private const string SubTitle = "Beep beep";
        private const string Message = "Get in loser we're going shopping";

        /// <summary>
        /// Creating a channel with an existing id updates it rather than duplicating it, so
        /// constructing this more than once is harmless.
        /// </summary>
        public MyDriveTripNotificationFactory()
        {
            var channel = new NotificationChannel(ChannelId, ChannelName, NotificationImportance.High);

            var context = Android.App.Application.Context;
            
            // The as-cast yields null if the service is not a NotificationManager. In that case no
            // channel is created and no error is raised.
            var notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
            
            notificationManager?.CreateNotificationChannel(channel);
        }
        
        public Notification GetTripRecordingStartedNotification()
        {
            // The small icon reuses the application's own icon resource. SubTitle is set as
            // content info, not as a subtitle line.
            var context = Android.App.Application.Context;
            
            // Both notifications go to the channel created in the constructor; they differ only in
            // title.
            var notification = new NotificationCompat.Builder(context, ChannelId)
                .SetSmallIcon(context.ApplicationInfo.Icon)
                .SetCategory(NotificationCompat.CategoryEvent)
                .SetContentTitle(RecordingStartedTitle)
                .SetContentInfo(SubTitle)
                .SetContentText(Message)
                .Build();

            return notification;
        }
        
        public Notification GetTripStartedNotification()
        {
            var context = Android.App.Application.Context;
            
            // This builder is the same chain as the recording-started notification; only
            // TripStartedTitle differs.
            var notification = new NotificationCompat.Builder(context, ChannelId)
                .SetSmallIcon(context.ApplicationInfo.Icon)
                .SetCategory(NotificationCompat.CategoryEvent)
                .SetContentTitle(TripStartedTitle)
                .SetContentInfo(SubTitle)
                .SetContentText(Message)
                .Build();

            return notification;
        }
    }
}
