/*
 * Each method builds an expression predicate over stored Message records, of the type that
 * IMessagesRepositoryOrchestrator.GetMessages takes, selecting by priority, by message id, by type
 * or by read state.
 */
using System.Linq.Expressions;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.Messages
{
    /// <summary>
    /// Predicates for reading stored messages.
    /// </summary>
    public interface IMessagesQueryFactory
    {
        Expression<System.Func<Message, bool>> GetHighPriorityMessages();

        Expression<System.Func<Message, bool>> GetMessage(string messageId);

        Expression<System.Func<Message, bool>> GetMessagesByType(MessageType messageType);

        Expression<System.Func<Message, bool>> GetNonHighPriorityMessages();

        Expression<System.Func<Message, bool>> GetUnreadMessages();
    }
}
