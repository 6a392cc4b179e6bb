/*
 * Builds the propositions area of the screen as two sections. The first is a header produced by
 * the section header mapper for Propositions, and the second is a Propositions section holding the
 * proposition display data. Both are created only when the mapper returns a header and there is at
 * least one proposition item. The work is synchronous, so the result is wrapped in a completed
 * task.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;
using IPropositionDisplayDataFactory = Bellalin.Mobile.ViewModels.DisplayData.Propositions.IPropositionDisplayDataFactory;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class PropositionSectionFactory : IDisplaySectionFactory
    {
        readonly IPropositionDisplayDataFactory _propositionDisplayDataFactory;
        readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public PropositionSectionFactory(IPropositionDisplayDataFactory propositionDisplayDataFactory, IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _propositionDisplayDataFactory = propositionDisplayDataFactory;
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        public Task<IList<DisplayDataSection>> CreateSection()
        {
            DisplayDataSection headerSection = null;
            DisplayDataSection section = null;

            var displayData = _propositionDisplayDataFactory.GetDisplayData();
            var propositionHeaderMapper = _displayDataMapperFactory.GetSectionHeaderDisplayDataMapper(DisplayDataSectionType.Propositions);
            // The header mapper receives null as its argument here.
            var propositionHeader = propositionHeaderMapper.GetDisplayData(null);

            if (propositionHeader != null && displayData.IsNotNullOrEmpty())
            {
                // The header and its content share tier 150, so they sort to the same place among
                // other sections.
                headerSection = new DisplayDataSection(DisplayDataSectionType.Header, new List<BaseDisplayData> { propositionHeader },
                                                       new DisplayDataPriority { Tier = 150 });

                section = new DisplayDataSection(DisplayDataSectionType.Propositions, displayData,
                                                 new DisplayDataPriority { Tier = 150 });
            }

            // The list always has two entries, either or both of which may be null, so callers
            // must filter them.
            return Task.FromResult((IList<DisplayDataSection>)new List<DisplayDataSection>
            {
                headerSection,
                section
            });
        }
    }
}
