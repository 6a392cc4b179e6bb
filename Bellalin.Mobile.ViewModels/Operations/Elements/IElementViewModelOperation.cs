using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Elements
{
    /// <summary>
    /// Counterparts of the section-building contracts that build element collections instead, again
    /// with a parameterless form and a contravariant context form.
    /// </summary>
    public interface IElementViewModelOperation : IViewModelOperation
    {
        IList<ElementCollectionViewModel> CreateElements();
    }

    public interface IElementViewModelOperation<in TContext> : IViewModelOperation
    {
        IList<ElementCollectionViewModel> CreateElements(TContext context);
    }
}
