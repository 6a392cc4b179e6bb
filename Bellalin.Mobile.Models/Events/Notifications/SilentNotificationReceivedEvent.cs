/*
 * Event for a silent notification. It carries a metadata map and an event type, both optional
 * constructor arguments that stay null when omitted.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events.Notifications
{
    [ExcludeFromCodeCoverage]
    public sealed class SilentNotificationReceivedEvent
    {
        public IDictionary<string, string> Metadata { get; }
        public string EventType { get; }

        public SilentNotificationReceivedEvent(IDictionary<string, string> metadata = null, string eventType = null)
        {
            EventType = eventType;
            Metadata = metadata;
        }
    }
}
