/*
 * Holds one event type string constant, excluded from code coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Support.Push
{
    [ExcludeFromCodeCoverage]
    public static class NotificationEventType
    {
        public const string DpaEventType = "DPA2SelfieUnlock";
    }
}
