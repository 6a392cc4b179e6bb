using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.Messages
{
    /// <summary>
    /// Reads and writes stored messages together with their actions, which are kept in their own table.
    /// </summary>
    public interface IMessagesRepositoryOrchestrator
    {
        Task<IList<Message>> GetMessages(Expression<Func<Message, bool>> predicate = null);

        Task<bool> UpdateMessages(IList<Message> messages);

        Task<bool> RemoveUnusedMessages(IList<Message> messages);
    }
}
