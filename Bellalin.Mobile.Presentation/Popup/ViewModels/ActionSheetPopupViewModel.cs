using Bellalin.Mobile.Presentation.Popup.Models;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    /// <summary>
    /// A view model for an action sheet popup
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ActionSheetPopupViewModel : SheetPopupViewModel<ActionSheetPopupItem>
    {
    }
}
