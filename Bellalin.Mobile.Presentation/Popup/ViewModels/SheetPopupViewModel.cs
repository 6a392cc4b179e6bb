using Bellalin.Mobile.Presentation.Popup.Models;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// A view model for a popup that displays items in a sheet.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public abstract class SheetPopupViewModel<T>
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the selectable items.
        /// </summary>
        public IEnumerable<T> Items { get; set; }

        /// <summary>
        /// Gets or sets the negative button text.
        /// </summary>
        public string NegativeButtonText { get; set; }

        /// <summary>
        /// Gets or sets the rectangle that indicates where the popup is displayed.
        /// </summary>
        /// <remarks>The rectangle isn't used on Android and tablets on iOS.</remarks>
        public Rectangle Rectangle { get; set; }
    }
}
