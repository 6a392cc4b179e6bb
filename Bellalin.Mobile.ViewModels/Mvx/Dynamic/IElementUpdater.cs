/*
 * Declares updates addressed by an integer section key: either one element within a named
 * collection context, or a whole section.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Mvx.Dynamic
{
    public interface IElementUpdater
    {
        void UpdateElement(int sectionKey, string collectionContext, ElementViewModel elementViewModel);
        void UpdateSection(int sectionKey, ElementCollectionViewModel elementCollectionViewModel);
    }
}
