/*
 * Handles a clicked push notification asynchronously, yielding a nullable check result, and
 * handles a received silent notification synchronously, with no result.
 */
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events.Notifications;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Support.Push
{
    public interface IDpaNotificationEventProcessor
    {
        Task<DpaCheckResult?> ProcessPushNotificationEvent(PushNotificationClickedEvent pushNotificationClickedEvent);
        void ProcessSilentNotificationEvent(SilentNotificationReceivedEvent silentNotificationReceivedEvent);
     }
}
