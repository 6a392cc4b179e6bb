/*
 * Decides whether to prompt for notifications, records acceptance and registers the user; only
 * registration is synchronous.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Notifications
{
    public interface INotificationsBehavior
    {
        Task<bool> ShouldPromptUserForNotifications();
        Task UserDidAcceptNotifications();
        void RegisterUserForNotifications();
    }
}
