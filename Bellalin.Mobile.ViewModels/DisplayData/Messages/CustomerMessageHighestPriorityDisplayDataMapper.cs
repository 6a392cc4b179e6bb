/*
 * Turns a customer message into a card holding one large action element, built with the command
 * creator that matches the type of the message's first action.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.DisplayData.Messages
{
    public class CustomerMessageHighestPriorityDisplayDataMapper : ICustomerMessageHighestPriorityDisplayDataMapper
    {
        private readonly ICommunicationCenterMessageActionCommandCreatorFactory _commandCreatorFactory;

        public CustomerMessageHighestPriorityDisplayDataMapper(
            ICommunicationCenterMessageActionCommandCreatorFactory commandCreatorFactory)
        {
            _commandCreatorFactory = commandCreatorFactory;
        }

        /// <summary>
        /// Requires message.Actions to have at least one entry, since First throws
        /// InvalidOperationException on an empty sequence; any further actions are ignored.
        /// </summary>
        public CardDisplayData GetDisplayData(Message message)
        {
            MessageAction messageAction = message.Actions.First();
            IMessageActionCommandCreator commandCreator =
                _commandCreatorFactory.GetMessageActionCommandCreator(messageAction.ActionType);

            // The tier is always the constant 975, whatever the message; the element takes the
            // header, the body, a remote icon from IconUrl and the command built from the first
            // action.
            return new CardDisplayData
            {
                Tier = new DisplayDataPriority
                {
                    Tier = 975
                },
                Elements = new List<ElementViewModel>
                {
                    new ElementLargeActionViewModel(
                        message.Header,
                        message.Body,
                        new ImageData(ImageSource.Remote, message.IconUrl),
                        commandCreator.CreateCommand(messageAction))
                }
            };
        }
    }
}
