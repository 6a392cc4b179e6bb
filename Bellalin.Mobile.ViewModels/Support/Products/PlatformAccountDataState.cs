/*
 * There are four states, numbered 0 to 3 in declared order, and an unassigned value defaults to
 * Uninitialized.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products
{
    public enum PlatformAccountDataState
    {
        Uninitialized,
        Blackout,
        Insufficient,
        Sufficient
    }
}
