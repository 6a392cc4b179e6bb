/*
 * Declares paired command factories for dashboard and messages. Each has a parameterless overload
 * and an overload that takes a GroupProduct, so callers can either name a specific product or
 * leave it out.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    /// <summary>
    /// Creates the Norravo dashboard and messages commands.
    /// </summary>
    public interface INorravoDisplayDataCommandCreator
    {
        IAsyncCommand CreateDashboardCommand();
        IAsyncCommand CreateDashboardCommand(GroupProduct groupProduct);
        IAsyncCommand CreateMessagesCommand();
        IAsyncCommand CreateMessagesCommand(GroupProduct groupProduct);
    }
}
