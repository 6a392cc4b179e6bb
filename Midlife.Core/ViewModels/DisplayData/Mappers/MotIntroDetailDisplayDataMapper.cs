/*
 * Maps the intro detail section of the content model to the MOT intro detail page. It supplies the
 * title, body and page tag, plus a button that pairs the action's title with a start-quiz command
 * built from the action's tag.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class MotIntroDetailDisplayDataMapper : IMotIntroDetailDisplayDataMapper
    {
        private readonly IMotIntroDetailCommandCreator _commandCreator;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public MotIntroDetailDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository,
                                               IMotIntroDetailCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
            _midlifeContentRepository = midlifeContentRepository;
        }

        public async Task<MotIntroDetailDisplayData> GetDisplayData()
        {
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            // Intro, IntroDetail and Action are all dereferenced without checks, so a missing
            // section throws NullReferenceException.
            IntroductionDetail introDetail = midlifeContent.Intro.IntroDetail;

            // The command is built on each call from the current action tag, so content changes
            // take effect the next time this runs.
            return new MotIntroDetailDisplayData(introDetail.Title,
                                                 introDetail.Body,
                                                 introDetail.PageTag,
                                                 command: System.Tuple.Create(introDetail.Action.Title,
                                                                             _commandCreator.CreateStartQuizCommand(introDetail.Action.ActionTag)));
        }
    }
}
