/*
 * Declares two ways to create message commands: one from a message id and a tag, and one from a
 * MessageAction model.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    public interface ICommunicationCenterMessageDisplayDataCommandCreator
    {
        IAsyncCommand CreateMessageTappedCommand(string messageId, string tag);
        IAsyncCommand CreateMessageActionCommand(MessageAction messageAction);
    }
}
