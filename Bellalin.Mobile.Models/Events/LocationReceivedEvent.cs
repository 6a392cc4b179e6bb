/*
 * Immutable holder for one Location set by the constructor; Location.Location names the class
 * inside the Location namespace.
 */
using Bellalin.Mobile.Models.Location;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class LocationReceivedEvent
    {
        public Location.Location Location { get; }

        public LocationReceivedEvent(Location.Location location) => Location = location;
    }
}
