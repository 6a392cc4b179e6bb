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
        Alert = Warning,
    }
}
