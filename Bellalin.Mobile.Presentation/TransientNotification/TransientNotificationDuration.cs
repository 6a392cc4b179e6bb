namespace Bellalin.Mobile.Presentation.TransientNotification
{
    /// <summary>
    /// How long a transient notification stays on screen.
    /// </summary>
    public enum TransientNotificationDuration
    {
        Short,
        Long
    }
}
