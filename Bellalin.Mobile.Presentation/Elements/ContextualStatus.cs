/*
 * Info, Helpful and InformationSpecial all equal Information, and Alert and NotificationOrAlert
 * equal Warning, so code cannot tell these names apart.
 */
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
        None,
        Action,
        Info = Information,
        Alert = Warning,
        Helpful = Information,
        Initial = None,
        NotificationOrAlert = Warning,
        InformationSpecial = Information,
    }
}
