/*
 * Groups element collections under an integer key and a context string.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementSectionViewModel
    {
        public int SectionKey { get; set; }
        public string Context { get; set; }
        /// <summary>
        /// Starts as an empty list so that items can be added at once; the setter can still replace
        /// it.
        /// </summary>
        public IList<ElementCollectionViewModel> ElementCollections { get; set; } = new List<ElementCollectionViewModel>();
    }
}
