using Bellalin.Mobile.Components.Notifications.Models;

namespace Bellalin.Mobile.Components.Notifications
{
    /// <summary>
    /// Shows a notification raised by the app itself.
    /// </summary>
    public interface INotificationGenerator
    {
        void SendLocalNotification(LocalNotification localNotification);
    }
}
