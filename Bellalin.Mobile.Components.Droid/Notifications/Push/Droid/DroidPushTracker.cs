/*
 * Forwards push receive and click events, with their payloads, to Adobe Campaign Classic tracking
 * and logs a line after each call; FirebaseListenerService resolves it from the container for
 * every received message.
 */
using System.Collections.Generic;
using Com.Adobe.Marketing.Mobile;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Components.Notifications.Push.Droid
{
    public class DroidPushTracker : IPushTracker
    {
        public void TrackNotificationInteraction(IDictionary<string, string> payload)
        {
            CampaignClassic.TrackNotificationClick(payload);
            Logger.Log("Sent TrackNotificationInteraction");
        }

        public void TrackNotificationReceived(IDictionary<string, string> payload)
        {
            CampaignClassic.TrackNotificationReceive(payload);
            Logger.Log("Sent TrackNotificationReceived");
        }
    }
}
