using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.Models
{
    /// <summary>
    /// A popup sheet item.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public abstract class SheetPopupItem
    {
        /// <summary>
        /// Gets or sets the text that is displayed to the user.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        public SheetPopupItemType ItemType { get; set; }
    }
}
