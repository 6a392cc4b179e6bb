/*
 * Declares creation of an async command from a single string identifier.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IContactUsCommandCreator
    {
        IAsyncCommand CreateContactUsCommand(string identifier);
    }
}
