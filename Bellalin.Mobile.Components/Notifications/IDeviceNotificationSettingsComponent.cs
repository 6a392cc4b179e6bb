using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Notifications
{
    /// <summary>
    /// Whether the user lets the app show notifications.
    /// </summary>
    public interface IDeviceNotificationSettingsComponent
    {
        Task<DeviceNotificationAuthorizationState> GetAuthorizationState();
    }
}
