using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// A view model for an alert popup that contains elements.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ElementBasedAlertViewModel
    {
        /// <summary>
        /// Gets or sets element view models.
        /// </summary>
        public IList<ElementViewModel> ElementViewModels { get; set; }
        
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

        /// <summary>
        ///  Gets or sets the cancelable flag.
        /// </summary>
        public bool IsCancelable { get; set; }
    }
}
