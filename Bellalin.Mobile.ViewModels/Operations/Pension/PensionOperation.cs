/*
 * Builds the top-level pension screen. While loading, or when there is no product, it returns one
 * section with key 0 and nothing in it; otherwise it returns a section holding a tab strip built
 * from the model's tabs. The tab strip it creates is also exposed through TabsViewModel.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class PensionOperation : BaseViewModelOperation, IPensionOperation
    {
        public ElementTabsViewModel TabsViewModel { get; private set; }

        public IList<ElementSectionViewModel> CreateElementSections(PensionOperationModel context)
        {
            var result = new List<ElementSectionViewModel>();

            // Both conditions must hold, and if either fails the placeholder section is used, so
            // the result always has exactly one section.
            if (!context.IsLoading & context.PensionProduct != null)
            {
                result.Add(CreatePensionNavigationSection(context.Tabs));
            }
            else
            {
                result.Add(new ElementSectionViewModel { SectionKey = 0 });
            }

            return result;
        }

        private ElementSectionViewModel CreatePensionNavigationSection(IList<ElementTabViewModel> tabs)
        {
            return new ElementSectionViewModel()
            {
                SectionKey = 0,
                ElementCollections = tabs.IsNotNullOrEmpty()
                ? new List<ElementCollectionViewModel>
                {
                    new ElementCollectionViewModel
                    {
                        Elements = new List<ElementViewModel>
                        {
                            (TabsViewModel = new ElementTabsViewModel(tabs, 0, new ElementMargins(0), ElementTabsStyle.STCKTBS02)),
                        }
                    },
                }
                : new List<ElementCollectionViewModel>()
            };
        }
    }
}
