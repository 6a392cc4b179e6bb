/*
 * Exposes start and stop controls plus a flag reporting whether it is running.
 */
namespace Bellalin.Mobile.Services.Support.Location.Movement
{
    public interface IFilteredMovementSource
    {
        bool IsRunning { get; }
        void Start();
        void Stop();
    }
}
