/*
 * Builds the navigation data that opens the quiz question screen: it reads the stored content,
 * counts the quiz sections and starts at section 1.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.Quiz
{
    public class QuizQuestionNavigationDataCreator : IQuizQuestionNavigationDataCreator
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public QuizQuestionNavigationDataCreator(IBasicRepository<MidlifeContent> midlifeContentRepository)
        {
            _midlifeContentRepository = midlifeContentRepository;
        }

        public async Task<QuizQuestionNavigationData> CreateNavigationData()
        {
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            var totalNumberOfSections = midlifeContent.Quiz.Sections.Count;

            // CurrentSection is one-based, so with three sections the question screen starts at 1
            // of 3 and later subtracts one when it stores answers.
            return new QuizQuestionNavigationData
            {
                CurrentSection = 1,
                TotalNumberOfSections = totalNumberOfSections
            };
        }
    }
}
