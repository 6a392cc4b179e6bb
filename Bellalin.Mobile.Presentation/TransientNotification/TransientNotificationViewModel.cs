using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.TransientNotification
{
    /// <summary>
    /// A view model for transient notification.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class TransientNotificationViewModel
    {
        /// <summary>
        /// Gets the notification message.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets an indication of how long the message should be displayed for.
        /// </summary>
        public TransientNotificationDuration Duration { get; }

        /// <summary>
        /// Both values are stored as given; a null message is not rejected here.
        /// </summary>
        public TransientNotificationViewModel(string message, TransientNotificationDuration duration = TransientNotificationDuration.Short)
        {
            Message = message;
            Duration = duration;
        }
    }
}
