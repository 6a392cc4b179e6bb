/*
 * Builds the checklist overview page data. It reads the content model from the repository and puts
 * the checklists' body detail first, as a message entry. It then appends the card entries the card
 * mapper produces for the checklist items and wraps the list with the checklists' title and page
 * tag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class ChecklistOverviewDisplayDataMapper : IChecklistOverviewDisplayDataMapper
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IChecklistCardDisplayDataMapper _cardDisplayDataMapper;

        public ChecklistOverviewDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository,
                                                  IChecklistCardDisplayDataMapper cardDisplayDataMapper)
		{
            _midlifeContentRepository = midlifeContentRepository;
            _cardDisplayDataMapper = cardDisplayDataMapper;
		}

        public async Task<ChecklistOverviewDisplayData> GetDisplayData()
        {
            // The content model is fetched again on every call; the mapper keeps no state between
            // calls.
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            Checklists checklists = midlifeContent.Checklists;
			// The message is added before any cards, so it always appears as the first entry above
			// the checklist cards.
			var displayData = new List<BaseDisplayData>
			{
                new MessageDisplayData(checklists.BodyDetail)
			};

            // The destination value tells the card mapper which screen the cards are for. The
            // returned cards are appended in the order the mapper gives them.
            IList<PropositionDisplayData> cardDisplayData = await _cardDisplayDataMapper.GetDisplayData(checklists.Items,
                                                                                                        ChecklistCardDestination.ChecklistOverview);
            displayData.AddRange(cardDisplayData);

            return new ChecklistOverviewDisplayData(checklists.Title,
                                                    displayData,
                                                    checklists.PageTag);
        }
    }
}
