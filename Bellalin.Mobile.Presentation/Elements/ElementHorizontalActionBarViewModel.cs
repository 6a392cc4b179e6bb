/*
 * Holds the round action items shown in a horizontal bar; the caller's list reference is stored as
 * passed, so later changes to that list show up here.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementHorizontalActionBarViewModel : ElementViewModel
    {
        public IList<ElementRoundActionViewModel> ElementViewModels { get; }
        
        public ElementHorizontalActionBarViewModel(IList<ElementRoundActionViewModel> elementViewModels)
        {
            ElementViewModels = elementViewModels;
        }
    }
}
