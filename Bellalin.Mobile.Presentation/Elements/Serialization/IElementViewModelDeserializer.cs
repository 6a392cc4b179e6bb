/*
 * Turns one serialized string into an ordered list of element view models.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements.Serialization
{
    public interface IElementViewModelDeserializer
    {
        IList<ElementViewModel> DeserializeViewModels(string serializedViewModels);
    }
}
