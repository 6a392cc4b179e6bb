using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.TransientNotification
{
    /// <summary>
    /// A view model for transient notification with an action.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class TransientNotificationWithActionViewModel
    {
        /// <summary>
        /// Gets the notification message.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the notification command and title.
        /// </summary>
        public Tuple<string, IAsyncCommand> Action { get; }

        /// <summary>
        /// Gets an indication of how long the message should be displayed for.
        /// </summary>
        public TransientNotificationDuration Duration { get; }

        /// <summary>
        /// Gets the notification style.
        /// </summary>
        public TransientNotificationWithActionStyle Style { get; }

        /// <summary>
        /// Action pairs the button title (Item1) with the command run on tap (Item2); it is stored
        /// as given and may be null.
        /// </summary>
        public TransientNotificationWithActionViewModel(
            string message,
            Tuple<string, IAsyncCommand> action,
            TransientNotificationDuration duration,
            TransientNotificationWithActionStyle style)
        {
            Message = message;
            Action = action;
            Duration = duration;
            Style = style;
        }
    }
}
