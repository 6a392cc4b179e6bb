/*
 * Chooses a background colour resource id for an element from itself and its neighbours. The next
 * neighbour is optional and defaults to null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public interface IElementViewBackgroundProvider
    {
        int GetBackgroundColorResourceForElement(ElementViewModel currentViewModel, ElementViewModel previousViewModel, ElementViewModel nextViewModel = null);
    }
}
