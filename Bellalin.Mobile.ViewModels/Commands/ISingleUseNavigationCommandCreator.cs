/*
 * Declares the same two members as INavigationCommandCreator in a separate interface: async
 * commands typed by a BaseViewModel T, for a product or group account.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.ViewModels.Commands
{
    public interface ISingleUseNavigationCommandCreator
    {
        IAsyncCommand CreateProductNavigationCommand<T>(Product product, string analyticsTag = null) where T : BaseViewModel;
        IAsyncCommand CreateGroupAccountNavigationCommand<T>(GroupAccount groupAccount, string analyticsTag = null) where T : BaseViewModel;
    }
}
