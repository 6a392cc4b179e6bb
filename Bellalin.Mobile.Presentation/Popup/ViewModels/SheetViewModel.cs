/*
 * Mutable sheet model holding its options as a list, which stays null until assigned.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Popup.ViewModels
{
    [ExcludeFromCodeCoverage]
    public sealed class SheetViewModel
    {
        public IList<SheetOptionViewModel> SheetOptions { get; set; }
    }
}
