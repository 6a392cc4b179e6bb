/*
 * Immutable pairing of two Movement objects, one labelled filtered and one unfiltered, both stored
 * as given by the constructor without checks.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class MovementCreatedEvent
    {
        public Location.Movement FilteredMovement { get; }
        public Location.Movement UnfilteredMovement { get; }

        public MovementCreatedEvent(Location.Movement filteredMovement, Location.Movement unfilteredMovement)
        {
            FilteredMovement = filteredMovement;
            UnfilteredMovement = unfilteredMovement;
        }
    }
}
