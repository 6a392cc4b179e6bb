namespace Bellalin.Mobile.Models
{
    /// <summary>
    /// Describes a list of ways in which the app can be started.
    /// </summary>
    public enum AppStartUpReason
    {
        /// <summary>
        /// The default vale which represents when the user taps on the app launcher icon.
        /// </summary>
        Home,

        /// <summary>
        /// When they select a notification.
        /// </summary>
        Notification,

        /// <summary>
        /// When they select an app widget.
        /// </summary>
        Widget,

        /// <summary>
        /// When they select a link.
        /// </summary>
        Link
    }
}
