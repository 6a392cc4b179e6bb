/*
 * Stores incoming customer messages while leaving existing records untouched. Each message is
 * converted into a repository record tagged with its source type. Only records whose Id is not
 * already stored are passed to UpdateMessages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Repositories.Messages;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Behaviors.Customer.Messages
{
    public class MessagesUpdateBehavior : IMessagesUpdateBehavior
    {
        private readonly IMessagesRepositoryOrchestrator _messagesRepositoryOrchestrator;
        private readonly IMessageRepositoryDataConverter _messageRepositoryDataConverter;

        public MessagesUpdateBehavior(IMessagesRepositoryOrchestrator messagesRepositoryOrchestrator,
            IMessageRepositoryDataConverter messageRepositoryDataConverter)
        {
            _messagesRepositoryOrchestrator = messagesRepositoryOrchestrator;
            _messageRepositoryDataConverter = messageRepositoryDataConverter;
        }

        public async Task PerformUpdate(IList<CustomerMessage> messagesForUpdate, MessageRetrievalSourceType retrievalSourceType)
        {
            // The caller must pass at least one message, otherwise this throws.
            Throw.IfNullOrSmall(messagesForUpdate, 1, nameof(messagesForUpdate));

            var updatedMessages = messagesForUpdate.Select(message => _messageRepositoryDataConverter.ConvertCustomerMessage(message, retrievalSourceType)).ToList();

            // No filter is applied, so an Id stored under any source type blocks an incoming
            // message with the same Id.
            var currentMessages = await _messagesRepositoryOrchestrator.GetMessages().ConfigureAwait(false);
            if (currentMessages.IsNotNullOrEmpty())
            {
                // For example, if ids 1 and 2 are stored and 2 and 3 arrive, only 3 is written.
                // UpdateMessages is still called when this list is empty.
                var newMessages = updatedMessages.Where(updatedMessage => currentMessages.All(currentMessage => currentMessage.Id != updatedMessage.Id)).ToList();
                await _messagesRepositoryOrchestrator.UpdateMessages(newMessages).ConfigureAwait(false);
                return;
            }

            // When nothing is stored yet, every converted message is written.
            await _messagesRepositoryOrchestrator.UpdateMessages(updatedMessages).ConfigureAwait(false);
        }
    }
}
