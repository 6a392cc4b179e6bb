/*
 * Produces the messages section that holds the single highest-priority customer message from the
 * communication center. The message is fetched asynchronously and mapped to display data only when
 * it exists and has at least one action. The returned list always has exactly one entry, which is
 * null when no such message exists. The customer message section updater resolves this factory by
 * name and skips that null entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.CommunicationCenter;
using Bellalin.Mobile.ViewModels.DisplayData.Messages;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class CustomerMessageHighestPrioritySectionFactory : IDisplaySectionFactory
    {
        /// <summary>
        /// When the updater inserts this section ahead of the first lower tier, tier 950 places it
        /// after a tier-1000 header and before tier-150 proposition sections.
        /// </summary>
        private const int _sectionTier = 950;

        private readonly ICommunicationCenterRetrievalBehavior _communicationCenterRetrievalBehavior;
        private readonly ICustomerMessageHighestPriorityDisplayDataMapper _messageDisplayDataMapper;

        public CustomerMessageHighestPrioritySectionFactory(ICommunicationCenterRetrievalBehavior communicationCenterRetrievalBehavior,
            ICustomerMessageHighestPriorityDisplayDataMapper messageDisplayDataMapper)
        {
            _communicationCenterRetrievalBehavior = communicationCenterRetrievalBehavior;
            _messageDisplayDataMapper = messageDisplayDataMapper;
        }

        public async Task<IList<DisplayDataSection>> CreateSection()
        {
            DisplayDataSection section = null;
            var highestPriorityMessage = await _communicationCenterRetrievalBehavior.GetHighestPriorityMessage();

            // A message with no actions is dropped just like a missing one, so no section is
            // built.
            if (highestPriorityMessage != null && highestPriorityMessage.Actions.IsNotNullOrEmpty())
            {
                var displayData = new List<BaseDisplayData>
                {
                    _messageDisplayDataMapper.GetDisplayData(highestPriorityMessage)
                };

                section = new DisplayDataSection(DisplayDataSectionType.Messages, displayData, new DisplayDataPriority
                {
                    Tier = _sectionTier
                });
            }

            return new List<DisplayDataSection> {section};
        }
    }
}
