/*
 * Declares a parameterless factory for the unsupported products message command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products
{
    public interface IUnsupportedProductsMessageCommandCreator
    {
        IAsyncCommand CreateMessageCommand();
    }
}
