/*
 * Screen whose content comes from an element operation resolved by name from its navigation
 * context. ViewIsInitializing must run before Title or ElementSections are read, because both use
 * the decoded context. When resolved, the operation gets this view model, the context's extra
 * navigation data is merged in, and the operation builds the element collections for the single
 * section.
 */
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Navigation.Data;

namespace Bellalin.Mobile.ViewModels.Mvx.Dynamic
{
    public class LazyOperationElementBasedViewModel : ElementBasedViewModel
    {
        private LazyOperationNavigationContext _context;
        private readonly ILazyResolver<IElementViewModelOperation<ElementViewModelOperationModel>> _lazyResolver;

        public override string Title => _context.Title;

        public LazyOperationElementBasedViewModel(ILazyResolver<IElementViewModelOperation<ElementViewModelOperationModel>> lazyResolver)
        {
            _lazyResolver = lazyResolver;
        }

        public override void ViewIsInitializing()
        {
            base.ViewIsInitializing();

            _context = GetNavigationContext<LazyOperationNavigationContext>();
        }

        protected override IList<ElementSectionViewModel> CreateElements()
        {
            if (_lazyResolver.TryResolve(out var operation, _context.ElementOperationName))
            {
                operation.ContainingViewModel = this;
                // Merges extra navigation data into this screen's data; for a key present in both,
                // the context's value wins.
                if (_context.NavigationData?.Any() == true)
                {
                    // Example: current {a:1, b:2} plus context {b:9} concatenates to a1, b2, b9;
                    // grouping by key and taking the last value gives {a:1, b:9}.
                    NavigationData = NavigationData
                        .Concat(_context.NavigationData)
                        .GroupBy(x => x.Key)
                        .ToDictionary(g => g.Key, g => g.Last().Value);
                }
            }

            return new List<ElementSectionViewModel>
            {
                new ElementSectionViewModel
                {
                    // Without a resolved operation the section gets an empty collection list
                    // instead of failing.
                    ElementCollections = operation == null
                        ? new List<ElementCollectionViewModel>()
                        : operation.CreateElements(new ElementViewModelOperationModel { ElementUpdater = ElementUpdater })
                }
            };
        }
    }
}
