using System.Collections.Generic;

namespace Bellalin.Mobile.Components.Notifications.Push
{
    /// <summary>
    /// Reports push messages received and tapped.
    /// </summary>
    public interface IPushTracker
    {
        void TrackNotificationInteraction(IDictionary<string, string> payload);

        void TrackNotificationReceived(IDictionary<string, string> payload);
    }
}
