/*
 * Holds the content of a local notification as settable properties; nothing is validated, so any
 * field, including the Data dictionary, may be left null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Notifications.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class LocalNotification
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Message { get; set; }
        public int UniqueId { get; set; }
        public IDictionary<string, string> Data { get; set; }
        public string Destination { get; set; }
    }
}
