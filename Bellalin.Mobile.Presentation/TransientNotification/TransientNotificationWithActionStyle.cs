namespace Bellalin.Mobile.Presentation.TransientNotification
{
    /// <summary>
    /// The colour style of a transient notification with an action: Primary, or the secondary
    /// style otherwise.
    /// </summary>
    public enum TransientNotificationWithActionStyle
    {
        Primary,
        Secondary
    }
}
