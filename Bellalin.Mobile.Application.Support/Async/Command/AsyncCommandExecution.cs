/*
 * Modes for whether a command may run repeatedly or only once until reset; Shared and SingleUse
 * alias them.
 */
namespace Bellalin.Mobile.Application.Support.Async.Command
{
    public enum AsyncCommandExecution
    {
        AllowMultiple,
        OnceOnly,
        Shared = AllowMultiple,
        SingleUse = OnceOnly
    }
}
