/*
 * Builds a developer menu page whose entries come from subclasses through GetMenuOptions.
 * CreateElements makes one collection holding a title, then adds one action per menu entry in the
 * dictionary's enumeration order. Tapping an entry navigates to LazyOperationElementBasedViewModel
 * with a context naming the operation to load, encoded into a dictionary, so each entry opens
 * another element operation by name.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Developer
{
    /// <summary>
    /// Generates a Developer mode menu that lists any number of operations for different developer related functions
    /// </summary>
    public abstract class SimpleDeveloperModeMenuOperation : BaseViewModelOperation, IElementViewModelOperation<ElementViewModelOperationModel>
    {
        private const string DeveloperModeMenuTitle = "Select an Option";
        private readonly ISimpleNavigator _simpleNavigator;

        /// <summary>
        /// Each key is used both as the button label and as the next page's title, and each value
        /// becomes ElementOperationName; an empty dictionary leaves a page with just the title.
        /// </summary>
        protected abstract IDictionary<string, string> GetMenuOptions();

        public SimpleDeveloperModeMenuOperation(ISimpleNavigator simpleNavigator)
        {
            _simpleNavigator = simpleNavigator;
        }

        public IList<ElementCollectionViewModel> CreateElements(ElementViewModelOperationModel context)
        {
            // The menu has a single collection, so First() below always returns this one, and the
            // title stays above every action.
            var elementList = new List<ElementCollectionViewModel> { new ElementCollectionViewModel { Elements = new List<ElementViewModel> { new ElementTextViewModel(DeveloperModeMenuTitle, ElementTextStyle.Title) } } };

            foreach (var menuItem in GetMenuOptions())
            {
                // The lambda captures menuItem; a foreach variable is scoped per iteration, so
                // each button navigates with its own key and value.
                elementList.First().Elements.Add(new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(TaskUtils.CompletedTaskFromAction<string>(
                        c => _simpleNavigator.NavigateTo<LazyOperationElementBasedViewModel>(
                            new LazyOperationNavigationContext
                            {
                                Title = menuItem.Key,
                                ElementOperationName = menuItem.Value
                            }.EncodeIntoDictionary()))),
                    CallToActionStyleType.ActionTitleWithHintBelow,
                    menuItem.Key,
                    null,
                    ElementTextStyle.Small));
            }

            return elementList;
        }
    }
}
