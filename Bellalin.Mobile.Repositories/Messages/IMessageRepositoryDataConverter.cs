using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.Messages
{
    /// <summary>
    /// Turns a message from the server into the form kept in the messages table.
    /// </summary>
    public interface IMessageRepositoryDataConverter
    {
        Message ConvertCustomerMessage(CustomerMessage customerMessage, MessageRetrievalSourceType retrievalSourceType);
    }
}
