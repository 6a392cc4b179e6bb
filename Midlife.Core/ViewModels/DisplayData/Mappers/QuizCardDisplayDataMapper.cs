/*
 * Reads the midlife content and builds the home quiz card from its quiz card section. The card has
 * an image header over a bundled placeholder background, a bold title, body text, a divider and a
 * call-to-action button. The button's title and its start-quiz command both come from the card's
 * one action, whose tag the command creator turns into the command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    /// <summary>
    /// Builds the home quiz card: image header, title, body, divider and a call to action.
    /// </summary>
    public class QuizCardDisplayDataMapper : IQuizCardDisplayDataMapper
    {
        private readonly IQuizCardCommandCreator _commandCreator;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public QuizCardDisplayDataMapper(IBasicRepository<MidlifeContent> midlifeContentRepository,
                                         IQuizCardCommandCreator commandCreator)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _commandCreator = commandCreator;       
        }

        public async Task<BaseDisplayData> GetDisplayData()
        {
            // The repository is read on every call, so the card follows whatever content is stored
            // at that moment.
            MidlifeContent midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            QuizCard quizCard = midlifeContent.Quiz.QuizCard;
            // Single throws unless the quiz card has exactly one action, so content with zero or
            // several actions fails here.
            var callToAction = _commandCreator.CreateStartQuizCommand(quizCard.Actions.Single().ActionTag);

            // Elements appear in list order. The call to action passes true as its second
            // argument, and its title comes from the same single action used for the command.
            var displayData = new CardDisplayData
            {
                Elements = new List<ElementViewModel>
                {
                    new ElementCardImageHeaderViewModel(quizCard.Image, logoImageUrl: null, backgroundPlaceholderImage:new ImageData(ImageSource.Resource, "background_card_placeholder")),
                    new ElementTextViewModel(quizCard.Title, ElementTextStyle.Heading3BoldSecondary),
                    new ElementTextViewModel(quizCard.Body),
                    new ElementDividerViewModel(),
                    new ElementCardCallToActionViewModel(System.Tuple.Create(quizCard.Actions.Single().Title, callToAction), true)
                }
            };

            return displayData;
        }
    }
}
