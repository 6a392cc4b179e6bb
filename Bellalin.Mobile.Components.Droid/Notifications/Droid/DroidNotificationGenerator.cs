/*
 * Builds and posts a local notification on Android. SendLocalNotification first looks up the
 * notification icon in the app's drawable resources by name; if the icon is missing, nothing is
 * shown. Otherwise it creates a high-importance channel and builds an intent, either for the type
 * named in Destination or for the app's launch intent. It attaches the notification data as a
 * bundle and wraps the intent in a pending intent. Finally it posts the notification under the
 * notification's UniqueId.
 */
using Android.App;
using Android.Content;
using Android.Gms.Extensions;
using Android.OS;
using Android.Widget;
using AndroidX.Core.App;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Notifications.Models;
using System;
using System.Linq;

namespace Bellalin.Mobile.Components.Notifications.Droid
{
    public class DroidNotificationGenerator : INotificationGenerator
    {
        /// <summary>
        /// The channel creation and the builder both use this id, so the notification is posted on
        /// the channel created here.
        /// </summary>
        private const string ChannelId = "LN1";
        private const string ChannelName = "Local Notifiction";
        private const string NotificationIconName = "icon_notification";
        private const string NotificationIconResourceLocation = "drawable";

        public void SendLocalNotification(LocalNotification localNotification)
        {
            var context = global::Android.App.Application.Context;
            if (TryGetNotificationIconResourceId(context, out int iconResourceId))
            {
                var notificationManager = (NotificationManager) context.GetSystemService(global::Android.Content.Context.NotificationService);

                var channel = new NotificationChannel(ChannelId, ChannelName, NotificationImportance.High);
                // Creating a channel whose id already exists keeps the existing channel, so
                // calling this on every send does no harm.
                notificationManager.CreateNotificationChannel(channel);

                // Destination is read as a .NET type name and resolved with Type.GetType into the
                // activity to open.
                var intent = localNotification.Destination.IsNotNullOrEmpty() 
                    ? new Intent(context, Type.GetType(localNotification.Destination)) 
                    : context.PackageManager.GetLaunchIntentForPackage(context.PackageName);

                if (localNotification.Destination.IsNullOrEmpty())
                {
                    // On the launch intent, SingleTop with ClearTop brings an existing app task
                    // forward instead of stacking a new copy of the activity.
                    intent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                    intent.SetAction(Intent.ActionMain);
                }

                if (localNotification.Data != null && localNotification.Data.Any())
                {
                    var customData = new Bundle();
                    localNotification.Data.ToList().ForEach(arg => customData.PutString(arg.Key, arg.Value));
                    // The data goes in as a nested Bundle under the "NotificationData" extra, so
                    // the receiving activity must read that key.
                    intent.PutExtra("NotificationData", customData);
                }
                // UniqueId is both the request code and the notification id. UpdateCurrent
                // replaces the extras of an existing pending intent with the same request code.
                // Immutable supplies the mutability flag that Android 12 and later require.
                var pendingIntent = PendingIntent.GetActivity(context, localNotification.UniqueId, intent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent);

                var notification = new NotificationCompat.Builder(context, ChannelId)
                    .SetSmallIcon(iconResourceId)
                    .SetAutoCancel(true)
                    .SetDefaults((int)NotificationDefaults.All)
                    .SetContentTitle(localNotification.Title)
                    .SetContentInfo(localNotification.SubTitle)
                    .SetContentText(localNotification.Message)
                    .SetStyle(new NotificationCompat.BigTextStyle().BigText(localNotification.Message))
                    .SetContentIntent(pendingIntent)
                    .Build();

                // Posting again with the same UniqueId replaces the earlier notification instead
                // of adding a second one.
                notificationManager.Notify(localNotification.UniqueId, notification);
            }
        }

        private bool TryGetNotificationIconResourceId(Context context, out int iconResourceId)
        {
            iconResourceId = context.Resources.GetIdentifier(NotificationIconName, NotificationIconResourceLocation, context.PackageName);
            // GetIdentifier returns 0 when no resource matches the name, so 0 means the icon is
            // missing.
            return iconResourceId != 0;
        }
    }
}
