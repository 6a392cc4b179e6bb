/*
 * Maps one movement to another movement value.
 */
namespace Bellalin.Mobile.Services.Support.Location.Movement.Filter
{
    public interface IMovementFilter
    {
        Models.Location.Movement Apply(Models.Location.Movement movement);
    }
}
