/*
 * Declares a validator that maps a platform Account to a PlatformAccountDataState.
 */
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    public interface IPlatformAccountDataValidator
    {
        PlatformAccountDataState GetDataState(Account account);
    }
}
