/*
 * Reads messages through the repository orchestrator, using queries built by the message query
 * factory: one message by id, the top-priority message, and whether any unread messages exist.
 * None of the methods changes the messages it reads.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Repositories.Messages;
using Bellalin.Mobile.Repositories.Models;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.CommunicationCenter
{
    public class CommunicationCenterRetrievalBehavior : ICommunicationCenterRetrievalBehavior
    {
        private readonly IMessagesRepositoryOrchestrator _messagesRepositoryOrchestrator;
        private readonly IMessagesQueryFactory _messagesQueryFactory;

        public CommunicationCenterRetrievalBehavior(IMessagesRepositoryOrchestrator messagesRepositoryOrchestrator,
                                                    IMessagesQueryFactory messagesQueryFactory)
        {
            _messagesRepositoryOrchestrator = messagesRepositoryOrchestrator;
            _messagesQueryFactory = messagesQueryFactory;
        }
        
        public async Task<Message> GetMessage(string messageId)
        {
            Throw.IfNullOrEmpty(messageId, nameof(messageId));

            var messageByIdQuery = _messagesQueryFactory.GetMessage(messageId);
            var messages = await _messagesRepositoryOrchestrator.GetMessages(messageByIdQuery);
            // SingleOrDefault yields null when nothing matches and throws
            // InvalidOperationException when more than one message shares the id.
            return messages.SingleOrDefault();
        }

        public async Task<Message> GetHighestPriorityMessage()
        {
            var highPriorityMessagesQuery = _messagesQueryFactory.GetHighPriorityMessages();

            var highPriorityMessages = await _messagesRepositoryOrchestrator.GetMessages(highPriorityMessagesQuery);

            Message highestPriorityMessage = null;
            if (highPriorityMessages != null)
                highestPriorityMessage = highPriorityMessages.OrderByDescending(m => m.PriorityTier).FirstOrDefault();

            return highestPriorityMessage;
        }

        public async Task<bool> HasUnreadMessages()
        {
            var unreadMessagesQuery = _messagesQueryFactory.GetUnreadMessages();

            var unreadMessages = await _messagesRepositoryOrchestrator.GetMessages(unreadMessagesQuery);
            // The result follows IsNotNullOrEmpty, so an empty result list gives false.
            return unreadMessages.IsNotNullOrEmpty();
        }
    }
}
