/*
 * Abstract screen whose element sections are built by CreateElements on the first read of
 * ElementSections and cached; assigning ElementSections replaces the cache and notifies bindings.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Mvx.Dynamic
{
    public abstract class ElementBasedViewModel : BaseViewModel
    {
        private IList<ElementSectionViewModel> _elementSections;

        protected abstract IList<ElementSectionViewModel> CreateElements();

        public virtual string Title { get; }

        public IElementUpdater ElementUpdater { get; set; }
        
        public IList<ElementSectionViewModel> ElementSections
        {
            // A null result is not cached, so CreateElements runs again on the next read.
            get => _elementSections ?? (_elementSections = CreateElements());
            set => SetProperty(ref _elementSections, value);
        }
    }
}
