/*
 * Declares a factory that picks an IMessageActionCommandCreator according to the message action
 * type.
 */
using Bellalin.Mobile.Models.Customer.Messages;

namespace Bellalin.Mobile.ViewModels.DisplayData.Messages
{
    public interface ICommunicationCenterMessageActionCommandCreatorFactory
    {
        IMessageActionCommandCreator GetMessageActionCommandCreator(MessageActionType messageActionType);
    }
}
