/*
 * Receives Firebase Cloud Messaging messages in an Android service and passes each one on to
 * several consumers. It first makes sure the app engine is loaded so the container can be used. It
 * then hands the message data to the push tracker and next to the async chat component, and logs
 * the message. Last, it publishes a SilentNotificationReceivedEvent on the event bus, carrying a
 * copy of the payload and, when present, the "type" value. Every collaborator is resolved from the
 * container for each message.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Mvx.Droid.Setup;
using Bellalin.Mobile.Models.Events.Notifications;
using Firebase.Messaging;
using FirebaseIid = Firebase.Iid;

namespace Bellalin.Mobile.Components.Notifications.Push.Droid
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FirebaseListenerService : global::Firebase.Messaging.FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);
            // This must run before ProcessReceivedMessage, because every later step resolves
            // services through AppContainerProxy.
            AppEngineLoader.EnsureAppEngineIsAvailable();
            ProcessReceivedMessage(message);
        }

        private void LogReceivedMessage(RemoteMessage message)
        {
            var messagesToLog = new[]
            {
                "Push message received:",
                $"Received From: {message.From}"
            };

            // Each data entry becomes one line of the form "key : value".
            var messageDataForLogging = message.Data.Select(kvp => kvp.Key + " : " + kvp.Value);

            messagesToLog = messagesToLog.Concat(messageDataForLogging).ToArray();
            Logger.Log(messagesToLog);
        }

        private void ProcessReceivedMessage(RemoteMessage message)
        {
            var messageData = message.Data;
            // None of these steps catches exceptions, so a failure in one skips the steps after
            // it.
            TrackNotificationReceived(messageData);
            ProcessAsyncChatNotification(messageData);
            LogReceivedMessage(message);
            BroadcastPushEvent(message);
        }

        private void BroadcastPushEvent(RemoteMessage message)
        {
            var eventBus = AppContainerProxy.Instance.GetInstance<IEventBusPublisher>();

            Dictionary<string, string> messagePayload = null;
            if (message.Data != null)
            {
                // ToDictionary builds a new .NET dictionary, so the event holds its own copy of
                // the data map.
                messagePayload = message.Data
                    .Keys
                    .ToDictionary(
                        key => key,
                        key => message.Data[key]?.ToString()
                    );
            }

            // When a "type" key is present, its value is passed to the event as the notification
            // type; for example {"type":"chat","id":"7"} gives an event with type "chat".
            eventBus.PublishEvent(
                message.Data.TryGetValue("type", out string notificationType)
                    ? new SilentNotificationReceivedEvent(messagePayload, notificationType)
                    : new SilentNotificationReceivedEvent(messagePayload)
            );
        }

        private static void TrackNotificationReceived(IDictionary<string, string> messagePayload) =>
            AppContainerProxy.Instance.GetInstance<IPushTracker>()?.TrackNotificationReceived(messagePayload);

        private static void ProcessAsyncChatNotification(IDictionary<string, string> messagePayload)
        {
            var asyncChatComponent = AppContainerProxy.Instance.GetInstance<Components.Droid.AsyncChat.IDroidAsyncChatComponent>();
            asyncChatComponent.ProcessReceivedPushMessage(messagePayload);
        }
    }
}
