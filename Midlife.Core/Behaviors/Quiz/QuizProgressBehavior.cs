/*
 * Records a quiz answer as a score in stored progress. StoreQuestionResponse loads the quiz
 * content and the stored progress, or starts empty progress when none is stored. It finds the
 * answered question by section and question index, then the option whose title equals the
 * selection. It then inserts or replaces the score for that question and saves the progress marked
 * InProgress.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.Behaviors.Quiz
{
    public class QuizProgressBehavior : IQuizProgressBehavior
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IBasicRepository<QuizProgress>  _quizProgressRepository;

        public QuizProgressBehavior(IBasicRepository<MidlifeContent> midlifeContentRepository,
            IBasicRepository<QuizProgress> quizProgressRepository)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _quizProgressRepository = quizProgressRepository;
        }

        public async Task StoreQuestionResponse(QuestionResponse questionResponse)
        {
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            var quizProgress = await _quizProgressRepository.Get<QuizProgress>() ?? new QuizProgress();

            var question = midlifeContent.Quiz.Sections[questionResponse.SectionIndex].Questions[questionResponse.QuestionIndex];

            // First throws InvalidOperationException when no option title equals the selection, so
            // nothing is saved for an unmatched answer.
            var questionOption = question.Options.First(option => option.Title == questionResponse.QuestionSelection);

            // Keyed by the (section, question) pair, so a re-answer overwrites the old score
            // instead of adding an entry; e.g. changing section 0, question 2 from an option
            // scored 1 to one scored 3 leaves one entry with Score 3.
            var existingScore = quizProgress.QuestionScores.FirstOrDefault(s =>
                s.SectionIndex == questionResponse.SectionIndex && s.QuestionIndex == questionResponse.QuestionIndex);

            if (existingScore != null)
            {
                existingScore.Score = questionOption.Score;
            }
            else
            {
                var newScore = new QuizQuestionScore(
                    questionResponse.SectionIndex,
                    questionResponse.QuestionIndex,
                    questionOption.Score
                );

                quizProgress.QuestionScores.Add(newScore);
            }

            // Set on every answer, overwriting whatever stage was stored.
            quizProgress.Stage = QuizStage.InProgress;

            await _quizProgressRepository.Update<QuizProgress>(quizProgress);
        }
    }
}
