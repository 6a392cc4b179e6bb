/*
 * Declares a creator that builds one asynchronous command from a given message action.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.DisplayData.Messages
{
    public interface IMessageActionCommandCreator
    {
        IAsyncCommand CreateCommand(MessageAction messageAction);
    }
}
