/*
 * Mutable holder for one Granted flag, false until set.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class LocationPermissionChangedEvent
    {
        public bool Granted { get; set; }
    }
}
