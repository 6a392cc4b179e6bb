/*
 * Builds a movement from a location, optionally taking the previous movement, which defaults to
 * null.
 */
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Services.Support.Location.Movement.Builder
{
    public interface IMovementBuilder
    {
        Models.Location.Movement BuildMovement(Models.Location.Location location, Models.Location.Movement previousMovement = null);
    }
}
