/*
 * An MvvmCross view model for a pension tab whose content is a settable list of element sections.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;
using MvvmCross.ViewModels;

namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    public interface IPensionTabViewModel : IMvxViewModel
    {
        IList<ElementSectionViewModel> ElementSections { get; set; }
    }
}
