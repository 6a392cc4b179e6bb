namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Severity levels for contextual messages.
    /// </summary>
    public enum ContextualStatus
    {
        Information,
        Success,
        Warning,
        Error,
        Info = Information,
        None,
        Helpful = Information,
        Initial = None,
        NotificationOrAlert = Warning
    }
}
