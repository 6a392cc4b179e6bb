/*
 * Turns a repository message into display data for the communication center list. The command
 * creator supplies the tap command, built from the message id and tag. It also supplies one
 * command per message action, and any action for which it returns null is left out of the
 * call-to-action list. The message id becomes the display data's tag, and the creation time is
 * shown as a short day and month.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    public class CommunicationCenterMessageDisplayDataMapper : ICommunicationCenterMessageDisplayDataMapper
    {
        /// <summary>
        /// Day without a leading zero followed by the abbreviated month name, formatted with the
        /// current culture.
        /// </summary>
        private const string ShortDayMonthFormat = "d MMM";

        private readonly ICommunicationCenterMessageDisplayDataCommandCreator _commandCreator;

        public CommunicationCenterMessageDisplayDataMapper(ICommunicationCenterMessageDisplayDataCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
        }

        public CommunicationCenterMessageDisplayData GetDisplayData(Message message)
        {
            // Fails before any command is created, so a null message never reaches the command
            // creator.
            Throw.IfNull(message, nameof(message));

            IAsyncCommand command = _commandCreator.CreateMessageTappedCommand(message.Id, message.Tag);

            var displayData = new CommunicationCenterMessageDisplayData
            {
                Header = message.Header,
                Body = message.Body,
                IconUrl = message.IconUrl,
                IsRead = message.IsRead,
                Tag = message.Id,
                DisplayDataTappedCommand = command,
                Status = message.Created.ToString(ShortDayMonthFormat)
            };

            IList<Tuple<string, IAsyncCommand>> callToActions = GetCallToActionsForMessage(message);
            displayData.CallToActions = callToActions;

            return displayData;
        }

        private IList<Tuple<string, IAsyncCommand>> GetCallToActionsForMessage(Message message)
        {
            var callToActions = new List<Tuple<string, IAsyncCommand>>();

            // A null or empty actions list yields an empty list rather than null, so the
            // CallToActions property is always set.
            if (message.Actions.IsNotNullOrEmpty())
            {
                foreach (MessageAction messageAction in message.Actions)
                {
                    IAsyncCommand action = _commandCreator.CreateMessageActionCommand(messageAction);

                    // Actions the creator cannot turn into a command are skipped, so the number of
                    // buttons can be lower than the number of actions.
                    if (action != null)
                    {
                        callToActions.Add(new Tuple<string, IAsyncCommand>(messageAction.ActionTitle, action));
                    }
                }
            }

            return callToActions;
        }
    }
}
