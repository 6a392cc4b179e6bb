/*
 * Maps the quiz introduction section of the content model to the quiz intro page. It supplies an
 * image taken from the section's image URL, the title and body, a continue button, and the page
 * title and tag. The continue button pairs the action's title with a command keyed by the action's
 * tag.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class QuizIntroDisplayDataMapper : IQuizIntroDisplayDataMapper
    {
        private readonly IQuizIntroCommandCreator _commandCreator;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public QuizIntroDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository,
                                          IQuizIntroCommandCreator commandCreator)
        {
            _commandCreator = commandCreator;
            _midlifeContentRepository = midlifeContentRepository;
        }

        public async Task<QuizIntroDisplayData> GetDisplayData()
        {
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            QuizIntroduction quizIntro = midlifeContent.Quiz.Intro;
            // ImageSource.Url treats the Image value as a remote address, unlike the bundled
            // resource images used by the home error and result card mappers.
            var imageData = new ImageData(ImageSource.Url, quizIntro.Image);
            // Page title and page tag are both strings passed by position, so swapping them would
            // still compile.
            return new QuizIntroDisplayData(imageData,
                                            quizIntro.Title,
                                            quizIntro.Body,
                                            System.Tuple.Create(quizIntro.Action.Title,
                                                                            _commandCreator.CreateContinueCommand(quizIntro.Action.ActionTag)),
                                            quizIntro.PageTitle, 
                                            quizIntro.PageTag);
        }

    }
}
