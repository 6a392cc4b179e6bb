/*
 * Builds the home checklist section's items from the stored content: a header with a see-all link,
 * then a carousel of checklist cards. The header's title, subtitle and link come from the
 * checklists block, and the cards come from the card mapper with the Home destination. The two
 * items are returned in that order, header first.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.DisplayData;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class ChecklistDisplayDataMapper : IChecklistDisplayDataMapper
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IChecklistCardDisplayDataMapper _cardDisplayDataMapper;
        private readonly IChecklistCommandCreator _checklistCommandCreator;
        
        public ChecklistDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository, IChecklistCardDisplayDataMapper cardDisplayDataMapper, IChecklistCommandCreator checklistCommandCreator)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _cardDisplayDataMapper = cardDisplayDataMapper;
            _checklistCommandCreator = checklistCommandCreator;
        }

        public async Task<IList<BaseDisplayData>> GetDisplayData()
        {
            // The content is read once, and every value below comes from this single result.
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            
            // The header link pairs the action's title with a see-all command built from that
            // action's tag.
            var sectionHeader = new HeaderDisplayData
            {
                Title = midlifeContent.Checklists.Title,
                Subtitle = midlifeContent.Checklists.Body,
                Link = new System.Tuple<string, IAsyncCommand>(midlifeContent.Checklists.Action.Title,
                    _checklistCommandCreator.CreateSeeAllCommand(midlifeContent.Checklists.Action.ActionTag))
            };

            // The Home destination makes each card use its checklist's home action and the home
            // view model name in its tap command.
            IList<PropositionDisplayData> cardDisplayData = await _cardDisplayDataMapper.GetDisplayData(midlifeContent.Checklists.Items, ChecklistCardDestination.Home);

            var carouselDisplayData = new PropositionCarouselDisplayData
            {
                ChildDisplayData = cardDisplayData,
            };
            
            return new List<BaseDisplayData>
            {
                sectionHeader,
                carouselDisplayData
            };
        }
    }
}
