/*
 * Reads the midlife content from the repository and turns its introduction into a home card with
 * one large action element. That element's command, built by the command creator from the intro
 * action's tag, opens the intro. Content is fetched again on each GetDisplayData call, and the
 * result is returned as the base display data type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.DisplayData;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    /// <summary>
    /// Builds the intro card as a single large action element.
    /// </summary>
    public class MotIntroDisplayDataMapper : IMotIntroDisplayDataMapper
    {
        private readonly IMotIntroCommandCreator _commandCreator;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public MotIntroDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository,
                                         IMotIntroCommandCreator commandCreator)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _commandCreator = commandCreator;
        }

        /// <summary>
        /// Returns a card whose only element opens the intro using the content's action tag.
        /// </summary>
        public async Task<BaseDisplayData> GetDisplayData()
        {
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            // The intro and its action must be present in the content, since their properties are
            // read below without checks.
            Introduction introduction = midlifeContent.Intro;

            // The card has no image, so only the intro title, body and the tapped command are
            // shown.
            var displayData = new CardDisplayData
            {
                Elements = new List<ElementViewModel>
                {
                    new ElementLargeActionViewModel(introduction.Title, introduction.Body, imageData: null, command: _commandCreator.CreateIntroCommand(introduction.Action.ActionTag))
                }
            };

            return displayData;
        }
    }
}
