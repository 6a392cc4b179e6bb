/*
 * Immutable holder for one boolean outcome, true meaning success, fixed at construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class DeviceRemovalFinishedEvent
    {
        public bool Success { get; }

        public DeviceRemovalFinishedEvent(bool success)
        {
            Success = success;
        }
    }
}
