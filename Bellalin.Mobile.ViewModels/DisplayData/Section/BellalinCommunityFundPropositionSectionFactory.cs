/*
 * Builds the header and proposition sections for the community-fund proposition, but only when the
 * proposition display-data creator returns a card for it. The result is a two-entry list with the
 * header first and the proposition second. When no card is produced, both entries are null, so
 * callers must skip null sections.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class BellalinCommunityFundPropositionSectionFactory : IDisplaySectionFactory
    {
        /// <summary>
        /// Both sections share this tier. TierScore is set only on the proposition section, so the
        /// header keeps its default score.
        /// </summary>
        private const int _sectionTier = 150;
        private const int _sectionTierScore = 250;

        private readonly IPropositionDisplayDataCreator _propositionDisplayDataCreator;
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public BellalinCommunityFundPropositionSectionFactory(IPropositionDisplayDataCreator propositionDisplayDataCreator,
                                                IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _propositionDisplayDataCreator = propositionDisplayDataCreator;
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        public Task<IList<DisplayDataSection>> CreateSection()
        {
            DisplayDataSection sections = null;
            DisplayDataSection sectionWithHeader = null;

            // A null result means the proposition is not shown, and both list entries stay null.
            var propDisplayData = _propositionDisplayDataCreator.CreatePropositionDisplayData(PropositionType.BellalinCommunityFund);
            if (propDisplayData != null)
            {
                var headerMapper = _displayDataMapperFactory.GetSectionHeaderDisplayDataMapper(DisplayDataSectionType.Propositions);
                // The header mapper gets only the proposition type name as text, and its two
                // leading arguments are null.
                sectionWithHeader = new DisplayDataSection(DisplayDataSectionType.Header, new List<BaseDisplayData> { headerMapper.GetDisplayData(null,null, PropositionType.BellalinCommunityFund.ToString()) }, new DisplayDataPriority { Tier = _sectionTier });

                var displayDatas = new List<BaseDisplayData> { propDisplayData };
                sections = new DisplayDataSection(DisplayDataSectionType.Propositions, displayDatas, new DisplayDataPriority { Tier = _sectionTier, TierScore = _sectionTierScore });
            }

            return Task.FromResult<IList<DisplayDataSection>>(new List<DisplayDataSection> { sectionWithHeader, sections });
        }
    }
}
