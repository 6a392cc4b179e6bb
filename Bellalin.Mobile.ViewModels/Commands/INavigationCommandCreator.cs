/*
 * Declares creation of async commands, parameterised by a BaseViewModel type T, for a product or a
 * group account, each with an optional analytics tag defaulting to null.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.ViewModels.Commands
{
    public interface INavigationCommandCreator
    {
        IAsyncCommand CreateProductNavigationCommand<T>(Product product, string analyticsTag = null) where T : BaseViewModel;
        IAsyncCommand CreateGroupAccountNavigationCommand<T>(GroupAccount groupAccount, string analyticsTag = null) where T : BaseViewModel;
    }
}
