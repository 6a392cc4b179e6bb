using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.Models
{
    /// <summary>
    /// A selection sheet popup item.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SelectionSheetPopupItem : SheetPopupItem
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public int Id { get; set; }
    }
}
