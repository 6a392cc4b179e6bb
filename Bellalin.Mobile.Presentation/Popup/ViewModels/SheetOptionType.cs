namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// The type of an option in a sheet. No caller sets one yet, so it has no values.
    /// </summary>
    public enum SheetOptionType
    {
    }
}
