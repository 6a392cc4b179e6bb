/*
 * Mutable list of element models plus a context string; Elements starts as an empty list rather
 * than null.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Presentation.Elements
{
    public class ElementCollectionViewModel
    {
        public IList<ElementViewModel> Elements { get; set; } = new List<ElementViewModel>();
        public string Context { get; set; }
    }
}
