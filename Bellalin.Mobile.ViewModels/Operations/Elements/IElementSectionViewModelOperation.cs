using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Elements
{
    /// <summary>
    /// Two contracts that build a list of element sections, one with no input and one from a
    /// context. The context parameter is contravariant, so an operation written for a base context
    /// type can be used where a derived one is expected.
    /// </summary>
    public interface IElementSectionViewModelOperation : IViewModelOperation
    {
        IList<ElementSectionViewModel> CreateElementSections();
    }

    public interface IElementSectionViewModelOperation<in TContext> : IViewModelOperation
    {
        IList<ElementSectionViewModel> CreateElementSections(TContext context);
    }
}
