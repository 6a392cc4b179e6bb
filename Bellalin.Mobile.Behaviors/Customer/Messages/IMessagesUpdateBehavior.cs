/*
 * Applies an update to a list of CustomerMessage items, given the MessageRetrievalSourceType they
 * came from.
 */
using Bellalin.Mobile.Models.Customer.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer.Messages
{
    public interface IMessagesUpdateBehavior
    {
        Task PerformUpdate(IList<CustomerMessage> messagesForUpdate, MessageRetrievalSourceType retrievalSourceType);
    }
}
