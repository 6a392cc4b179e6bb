/*
 * Marks one stored message as read. It looks the message up by id through the query factory, sets
 * IsRead on the first match and saves that message back to the repository.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Messages;
using Bellalin.Mobile.Repositories.Models;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.CommunicationCenter
{
    public class CommunicationCenterFeedbackBehavior : ICommunicationCenterFeedbackBehavior
    {
        private readonly IRepository<Message> _messageRepository;
        private readonly IMessagesQueryFactory _queryFactory;
        public CommunicationCenterFeedbackBehavior(IRepository<Message> messageRepository, IMessagesQueryFactory queryFactory)
        {
            _messageRepository = messageRepository;
            _queryFactory = queryFactory;
        }

        public async Task<bool> SetMessageAsRead(string messageId)
        {
            // Stays false for a null or empty id or when no message matches; otherwise it takes
            // whatever Update returns.
            var success = false;
            if (messageId.IsNotNullOrEmpty())
            {
                var query = _queryFactory.GetMessage(messageId);
                var matchingMessages = await _messageRepository.Get<Message>(query);
                // If the query returns several messages, only the first one is updated.
                var matchingMessage = matchingMessages.FirstOrDefault();
                if (matchingMessage != null)
                {
                    matchingMessage.IsRead = true;
                    success = await _messageRepository.Update(matchingMessage);
                }
            }

            return success;
        }
    }
}
