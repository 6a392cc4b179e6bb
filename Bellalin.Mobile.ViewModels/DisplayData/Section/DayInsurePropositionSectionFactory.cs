/*
 * Creates a header section and a proposition section for one proposition type, but only when the
 * proposition display-data creator returns a card for it. Both sections use tier 150 and TierScore
 * 750. They are returned as a two-entry list with the header first. Both entries are null when
 * there is no card.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class DayInsurePropositionSectionFactory : IDisplaySectionFactory
    {
        private readonly IPropositionDisplayDataCreator _propositionDisplayDataCreator;
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public DayInsurePropositionSectionFactory(IDisplayDataMapperFactory displayDataMapperFactory,
            IPropositionDisplayDataCreator propositionEligibilityCalculator)
        {
            _displayDataMapperFactory = displayDataMapperFactory;
            _propositionDisplayDataCreator = propositionEligibilityCalculator;
        }

        public Task<IList<DisplayDataSection>> CreateSection()
        {
            DisplayDataSection sections = null;
            DisplayDataSection sectionWithHeader = null;

            // A null card means the proposition is not shown, and the returned list then holds two
            // nulls.
            var propDisplayData = _propositionDisplayDataCreator.CreatePropositionDisplayData(PropositionType.DayInsure);
            if (propDisplayData != null)
            {
                var headerMapper = _displayDataMapperFactory.GetSectionHeaderDisplayDataMapper(DisplayDataSectionType.Propositions);
                // Unlike the community-fund factory, this header also carries TierScore 750, the
                // same as its proposition section.
                sectionWithHeader = new DisplayDataSection(DisplayDataSectionType.Header, new List<BaseDisplayData> { headerMapper.GetDisplayData(null, null, PropositionType.DayInsure.ToString()) }, new DisplayDataPriority { Tier = 150, TierScore = 750 });

                var displayDatas = new List<BaseDisplayData> { propDisplayData };
                sections = new DisplayDataSection(DisplayDataSectionType.Propositions, displayDatas, new DisplayDataPriority { Tier = 150, TierScore = 750 });
            }

            return Task.FromResult<IList<DisplayDataSection>>(new List<DisplayDataSection> { sectionWithHeader, sections});
        }
    }
}
