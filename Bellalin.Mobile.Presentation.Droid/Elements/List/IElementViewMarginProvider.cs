/*
 * Computes the item margins for an element from itself, its previous neighbour and an optional
 * next neighbour, which defaults to null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public interface IElementViewMarginProvider
    {
        ElementBasedItemMargins GetMarginsForElement(ElementViewModel currentViewModel, ElementViewModel previousViewModel, ElementViewModel nextViewModel = null);
    }
}
