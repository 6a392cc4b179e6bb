/*
 * Declares a synchronous, parameterless mapper that returns a list of element view models.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IMoreElementsMapper
    {
        IList<ElementViewModel> GetElements();
    }
}
