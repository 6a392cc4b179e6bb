/*
 * Builds the top header section, whose single display item the header mapper produces from whether
 * the communication center reports unread messages. It always returns exactly one section. Its
 * tier of 1000 is the highest set by the section factories in these files, so tier-ordered
 * insertion keeps it ahead of the others.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.CommunicationCenter;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class HeaderSectionFactory : IDisplaySectionFactory
    {
        private readonly ICommunicationCenterRetrievalBehavior _communicationCenterRetrievalBehavior;
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public HeaderSectionFactory(ICommunicationCenterRetrievalBehavior communicationCenterRetrievalBehavior,
            IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _communicationCenterRetrievalBehavior = communicationCenterRetrievalBehavior;
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        public async Task<IList<DisplayDataSection>> CreateSection()
        {
            var headerMapper = _displayDataMapperFactory.GetHeaderDisplayDataMapper();
            var displayDatas = new List<BaseDisplayData>();
            // The unread-message check is awaited before mapping, so the header reflects the state
            // at the moment the section is created.
            displayDatas.Add(headerMapper.GetDisplayData(await _communicationCenterRetrievalBehavior.HasUnreadMessages()));

            var headerSection = new DisplayDataSection(DisplayDataSectionType.Header, displayDatas, new DisplayDataPriority
            {
                Tier = 1000
            });

            return new List<DisplayDataSection> { headerSection };
        }
    }
}
