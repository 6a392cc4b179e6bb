using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Investment
{
    /// <summary>
    /// Creates the dashboard, messages, web and call commands for Norravo products.
    /// </summary>
    public interface INorravoGroupProductDisplayDataCommandCreator
    {
        IAsyncCommand CreateDashboardCommand(GroupProduct product);
        IAsyncCommand CreateMessagesCommand(GroupProduct product);
        IAsyncCommand CreateWebManagementCommand(string policyNumber);
        /// <summary>
        /// The phoneNumber value picks which support number is called for this policy.
        /// </summary>
        IAsyncCommand CreateCallCommand(PhoneNumber phoneNumber, string policyNumber);
    }
}
