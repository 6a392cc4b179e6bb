/*
 * Declares factories for commands used when a product policy or a platform account is locked; each
 * also takes an ISimpleNavigator supplied by the caller.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Navigation;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public interface ILockedCommandCreator
    {
        IAsyncCommand CreateLockedPolicyCommand(Product product, ISimpleNavigator navigator);
        IAsyncCommand CreateLockedAccountCommand(Account account, ISimpleNavigator navigator);
    }
}
