/*
 * Declares creators of async commands for viewing details, contact us, renewal, calls and web
 * management. Details take a product or a group account; the others take an identifier string,
 * which CreateViewRenewCommand may omit.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IDisplayDataCommandCreator
    {
        IAsyncCommand CreateViewDetailsCommand(Product product, string analyticsTag = null);
        IAsyncCommand CreateViewDetailsCommand(GroupAccount groupAccount, string analyticsTag = null);
        IAsyncCommand CreateContactUsCommand(string identifier);
        IAsyncCommand CreateRenewCommand(string identifier);
        IAsyncCommand CreateViewRenewCommand(string identifier = null);
        IAsyncCommand CreateCallCommand(PhoneNumber phoneNumber, string identifier);       
        IAsyncCommand CreateWebManagementCommand(string identifier);       
    }
}
