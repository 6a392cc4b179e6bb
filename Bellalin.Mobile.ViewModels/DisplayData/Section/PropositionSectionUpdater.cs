/*
 * Rebuilds the propositions area whenever it is called, ignoring eventObj. It lazily resolves the
 * factory registered under "PropositionSectionFactory" and places each non-null section it returns
 * by priority through the section inserter.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class PropositionSectionUpdater : ISectionUpdater
    {
        readonly ILazyResolver _lazyResolver;
        readonly ISectionInserter _sectionInserter;

        public PropositionSectionUpdater(ILazyResolver lazyResolver, ISectionInserter sectionInserter)
        {
            _lazyResolver = lazyResolver;
            _sectionInserter = sectionInserter;
        }

        public async Task PerformUpdate(IDisplayDataSectionCollection sectionCollection, object eventObj)
        {
            var sectionFactory = _lazyResolver.Resolve<IDisplaySectionFactory>("PropositionSectionFactory");
            var section = await sectionFactory.CreateSection();

            if (section != null)
            {
                // Null entries are dropped because the factory's list can contain them. The header
                // comes first, so with equal priorities it ends up ahead of its content.
                foreach (var sectionItem in section.Where(x => x != null))
                {
                    _sectionInserter.InsertSection(sectionItem, sectionCollection);
                }
            }
        }
    }
}
