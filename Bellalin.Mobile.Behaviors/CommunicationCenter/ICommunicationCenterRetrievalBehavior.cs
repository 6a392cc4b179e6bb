/*
 * Reads communication centre messages asynchronously: one by id, the highest-priority one, and
 * whether any are unread.
 */
using Bellalin.Mobile.Repositories.Models;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.CommunicationCenter
{
    public interface ICommunicationCenterRetrievalBehavior
    {
        Task<Message> GetMessage(string messageId);
        Task<Message> GetHighestPriorityMessage();

        Task<bool> HasUnreadMessages();
    }
}
