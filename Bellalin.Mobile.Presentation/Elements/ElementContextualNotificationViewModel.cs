/*
 * Notification element that shows a status and text, with up to two labelled actions and flags for
 * dismissal, icon and dark mode. The three constructors all chain to the first one, which sets the
 * status, text, flags and margins; the other two then add either the leading action alone or both
 * actions. Listeners hear of a dismiss request only when OnUserRequestedClose is called.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementContextualNotificationViewModel : ElementViewModel
    {
        public event EventHandler UserRequestedClose;
        public ContextualStatus Status { get; }
        public string Text { get; set; }
        /// <summary>
        /// These are public fields, not properties, so they stay writable after construction; they
        /// are null when the constructor without actions is used.
        /// </summary>
        public Tuple<string, IAsyncCommand> LeadingAction;
        public Tuple<string, IAsyncCommand> TrailingAction;
        public bool IsDismissible;
        public bool ShowIcon;
        public bool IsDarkMode;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] 
        public ElementMargins? ElementMargins { get; }

        public ElementContextualNotificationViewModel(ContextualStatus status, string text, bool isDismissible = false, bool showIcon = true, bool isDarkMode = false, ElementMargins? elementMargins = null)
        {
            Status = status;
            Text = text;
            IsDismissible = isDismissible;
            ShowIcon = showIcon;
            IsDarkMode = isDarkMode;
            ElementMargins = elementMargins;
        }

        public ElementContextualNotificationViewModel(ContextualStatus status, string text,
            Tuple<string, IAsyncCommand> leadingAction, Tuple<string, IAsyncCommand> trailingAction,
            bool isDismissible = false, bool showIcon = true, bool isDarkMode = false, ElementMargins? elementMargins = null)
            : this(status, text, isDismissible, showIcon, isDarkMode, elementMargins)
        {
            LeadingAction = leadingAction;
            TrailingAction = trailingAction;
        }

        /// <summary>
        /// Sets only the leading action, so TrailingAction stays null.
        /// </summary>
        public ElementContextualNotificationViewModel(ContextualStatus status, string text,
            Tuple<string, IAsyncCommand> leadingAction,
            bool isDismissible = false, bool showIcon = true, bool isDarkMode = false, ElementMargins? elementMargins = null)
            : this(status, text, isDismissible, showIcon, isDarkMode, elementMargins)
        {
            LeadingAction = leadingAction;
        }

        public void OnUserRequestedClose()
        {
            // Sends EventArgs.Empty and does nothing when no handler is attached.
            UserRequestedClose?.Invoke(this, EventArgs.Empty);
        }
    }
}
