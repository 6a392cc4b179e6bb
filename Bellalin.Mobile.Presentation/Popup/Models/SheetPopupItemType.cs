namespace Bellalin.Mobile.Presentation.Popup.Models
{
    /// <summary>
    /// The type of a popup sheet item. No caller sets one yet, so it has no values.
    /// </summary>
    public enum SheetPopupItemType
    {
    }
}
