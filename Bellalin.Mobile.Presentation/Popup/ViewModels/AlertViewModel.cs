using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// A view model for an alert with up to three actions.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class AlertViewModel
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the positive button.
        /// </summary>
        public Tuple<string, IAsyncCommand> PositiveAction { get; set; }

        /// <summary>
        /// Gets or sets the negative button.
        /// </summary>
        public Tuple<string, IAsyncCommand> NegativeAction { get; set; }

        /// <summary>
        /// Gets or sets the neutral button.
        /// </summary>
        public Tuple<string, IAsyncCommand> NeutralAction { get; set; }
    }
}
