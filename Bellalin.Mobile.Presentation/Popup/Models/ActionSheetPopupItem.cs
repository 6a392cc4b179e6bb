using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.Models
{
    /// <summary>
    /// An action sheet popup item.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ActionSheetPopupItem : SheetPopupItem
    {
        /// <summary>
        /// Gets or sets the item selected event handler.
        /// </summary>
        public Action OnItemSelected { get; set; }
    }
}
