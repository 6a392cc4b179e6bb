/*
 * Reports whether the app is currently running in the background.
 */
namespace Bellalin.Mobile.Components.Environment
{
    public interface IAppState
    {
        bool IsInBackground { get; }
    }
}
