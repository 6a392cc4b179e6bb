namespace Bellalin.Mobile.Components.Notifications.Push
{
    /// <summary>
    /// Registers the device for push messages.
    /// </summary>
    public interface IPushRegistrator
    {
        void RegisterForPushMessaging();
    }
}
