/*
 * Marks a message, given by id string, as read and yields a bool.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.CommunicationCenter
{
    public interface ICommunicationCenterFeedbackBehavior
    {
        Task<bool> SetMessageAsRead(string messageId);
    }
}
