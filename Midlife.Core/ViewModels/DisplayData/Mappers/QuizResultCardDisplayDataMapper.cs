/*
 * Builds the quiz result card. It reads the result card section of the content model and creates
 * view-results and retake-quiz commands from each action's tag. It then assembles a card with an
 * image header, a title, the score as a percentage, a divider and a two-button bar. The score is
 * the only caller input; all text and images come from the content.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.DisplayData;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.ViewModels.DisplayData.Commands;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class QuizResultCardDisplayDataMapper : IQuizResultCardDisplayDataMapper
    {
        private readonly IQuizResultCardCommandCreator _commandCreator;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public QuizResultCardDisplayDataMapper(IQuizResultCardCommandCreator commandCreator,
                                               IBasicRepository<MidlifeContent> midlifeContentRepository)
        {
            _commandCreator = commandCreator;
            _midlifeContentRepository = midlifeContentRepository;
        }

        public async Task<BaseDisplayData> GetDisplayData(QuizResultScore quizResultScore)
        {
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            QuizResultCard resultCard = midlifeContent.Quiz.QuizResultCard;

            // Both commands are created before the card so that each button tuple can pair the
            // action's title with its command.
            var viewResultsCommand = _commandCreator.CreateViewResultsCommand(resultCard.ViewResultsAction.ActionTag);
            var retakeQuizCommand = _commandCreator.CreateRetakeQuizCommand(resultCard.RetakeQuizAction.ActionTag);

            // The header uses the content image with no logo and falls back to a bundled
            // placeholder background. TotalScore is interpolated with a percent sign, so a score
            // of 75 shows as "75%", with no rounding or range check here. View results is the
            // first button in the bar and retake quiz is the second.
            var displayData = new CardDisplayData
            {
                Elements = new List<ElementViewModel>
                {
                    new ElementCardImageHeaderViewModel(resultCard.Image, logoImageUrl: null, backgroundPlaceholderImage:new ImageData(ImageSource.Resource, "background_card_placeholder")),
                    new ElementTextViewModel(resultCard.Title, ElementTextStyle.Heading3BoldSecondary),
                    new ElementCardFinancialTitleValueViewModel(resultCard.Body, $"{quizResultScore.TotalScore}%"),
                    new ElementDividerViewModel(),
                    new ElementCardButtonBarViewModel(System.Tuple.Create(resultCard.ViewResultsAction.Title, viewResultsCommand), 
                                                      System.Tuple.Create(resultCard.RetakeQuizAction.Title, retakeQuizCommand))
                }
            };

            // The card is returned through the BaseDisplayData return type, so callers receive it
            // without knowing its concrete card type.
            return displayData;
        }
    }
}
