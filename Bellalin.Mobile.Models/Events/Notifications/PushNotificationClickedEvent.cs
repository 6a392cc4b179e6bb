/*
 * Event for a clicked push notification. It carries a metadata map and an event type, both
 * optional constructor arguments that stay null when omitted.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events.Notifications
{
    [ExcludeFromCodeCoverage]
    public sealed class PushNotificationClickedEvent
    {
        public IDictionary<string, string> Metadata { get; }
        public string EventType { get;}
        
        public PushNotificationClickedEvent(IDictionary<string, string> metadata = null, string eventType = null)
        {
            EventType = eventType;
            Metadata = metadata;
        }
    }
}
