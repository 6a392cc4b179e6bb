/*
 * Notification permission states; Undetermined is zero, the default value.
 */
namespace Bellalin.Mobile.Components.Notifications
{
    public enum DeviceNotificationAuthorizationState
    {
        Undetermined,
        Authorised,
        Denied
    }
}
