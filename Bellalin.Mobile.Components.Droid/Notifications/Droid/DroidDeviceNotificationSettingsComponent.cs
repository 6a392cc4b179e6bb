/*
 * Always reports notifications as authorised on Android, returning a completed task without
 * checking any system setting.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Notifications.Droid
{
    public class DroidDeviceNotificationSettingsComponent : IDeviceNotificationSettingsComponent
    {
        public Task<DeviceNotificationAuthorizationState> GetAuthorizationState() =>
            Task.FromResult(DeviceNotificationAuthorizationState.Authorised);
    }
}
