/*
 * Supplies predicate expressions over stored messages, to be passed to a repository's Get method,
 * which hands them to the data store's Read. Each method returns a new expression and keeps no
 * state.
 */
using System.Linq.Expressions;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.Messages
{
    public class MessagesQueryFactory : IMessagesQueryFactory
    {
        public Expression<System.Func<Message, bool>> GetHighPriorityMessages() => message => message.Priority == MessagePriority.High;

        public Expression<System.Func<Message, bool>> GetMessage(string messageId) => message => message.Id == messageId;

        public Expression<System.Func<Message, bool>> GetMessagesByType(MessageType messageType) => message => message.Type == messageType;

        public Expression<System.Func<Message, bool>> GetNonHighPriorityMessages() => message => (message.Priority == MessagePriority.Medium || message.Priority == MessagePriority.Low);
                
        /// <summary>
        /// High priority messages never match here, even when IsRead is false. Only unread Medium
        /// or Low messages count, the same priority set as GetNonHighPriorityMessages.
        /// </summary>
        public Expression<System.Func<Message, bool>> GetUnreadMessages() => message => message.IsRead == false && (message.Priority == MessagePriority.Medium || message.Priority == MessagePriority.Low);
    }
}
