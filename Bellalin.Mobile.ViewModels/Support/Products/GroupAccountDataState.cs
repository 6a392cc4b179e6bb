/*
 * Values run from 0 to 2, with Uninitialized as the default. Populated and Synchronized alias
 * Sufficient and Insufficient, so a switch can list only one name of each pair.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products
{
    public enum GroupAccountDataState
    {
        Uninitialized,
        Sufficient,
        Insufficient,
        Populated = Sufficient,
        Synchronized = Insufficient
    }
}
