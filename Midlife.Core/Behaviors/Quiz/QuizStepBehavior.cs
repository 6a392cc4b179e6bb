/*
 * Moves the user through the quiz's sections and questions, and keeps the position as a stored
 * QuizCurrentStep holding the step kind, section index and question index. Each public method
 * reads that stored position and the quiz content, then builds a QuizStepDecision that says what
 * to show. Forward and backward moves write the new position back through UpdateCurrentStep. The
 * other methods dereference the stored step directly, so they rely on a position already having
 * been saved, as GetFirstStep does. Stored answers are cleared only when the quiz starts from the
 * first step.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.Behaviors.Quiz
{
    public class QuizStepBehavior : IQuizStepBehavior
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IBasicRepository<QuizCurrentStep> _currentStepRepository;
        private readonly IBasicRepository<QuizProgress> _quizProgressRepository;

        public QuizStepBehavior(IBasicRepository<MidlifeContent> midlifeContentRepository,
            IBasicRepository<QuizCurrentStep> currentStepRepository,
            IBasicRepository<QuizProgress> quizProgressRepository)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _currentStepRepository = currentStepRepository;
            _quizProgressRepository = quizProgressRepository;
        }

        /// <summary>
        /// Starting over clears earlier answers but keeps the stored stage; throws if the first
        /// section has no questions.
        /// </summary>
        public async Task<Result<QuizStepDecision>> GetFirstStep()
        {
            // When no progress is stored, a fresh record is created, cleared and saved, so later
            // answer tracking has a record to update.
            var quizProgress = await _quizProgressRepository.Get<QuizProgress>() ?? new QuizProgress();
            quizProgress.QuestionScores.Clear();
            await _quizProgressRepository.Update<QuizProgress>(quizProgress);

            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            // The returned decision points at question 0 of section 0, which matches the position
            // stored just below.
            var firstStep = new QuizStepDecision(QuizStep.Question, midlifeContent.Quiz.Sections[0].Questions[0], 0);

            await _currentStepRepository.Update<QuizCurrentStep>(
                new QuizCurrentStep
                {
                    CurrentStep = QuizStep.Question,
                    SectionIndex = 0,
                    QuestionIndex = 0
                });

            return new Result<QuizStepDecision>(firstStep);
        }

        public async Task<Result<QuizStepDecision>> GetCurrentStep()
        {
            // The decision is rebuilt from the stored position without writing anything, so
            // repeated calls give the same answer.
            var currentStep = await _currentStepRepository.Get<QuizCurrentStep>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            // Steps not matched yield a null decision inside a result.
            QuizStepDecision? quizStepDecision = currentStep.CurrentStep switch
            {
                QuizStep.StartOfQuiz => new QuizStepDecision(QuizStep.StartOfQuiz),

                QuizStep.Question => new QuizStepDecision(QuizStep.Question,
                    GetQuestionForPosition(midlifeContent, currentStep, currentStep.QuestionIndex), currentStep.QuestionIndex),

                QuizStep.EndOfQuiz or QuizStep.SectionEnd => new QuizStepDecision(currentStep.CurrentStep,
                    midlifeContent.Quiz.Sections[currentStep.SectionIndex].SectionEnd),

                _ => null
            };

            return new Result<QuizStepDecision>(quizStepDecision);
        }

        public async Task<Result<QuizStepDecision>> GetNextStep()
        {
            var currentStep = await _currentStepRepository.Get<QuizCurrentStep>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            // Past the last question, the step becomes the section end, or the end of the quiz if
            // no section follows; the index stays on the finished section so its end content is
            // shown.
            if (currentStep.CurrentStep == QuizStep.Question)
            {
                // For example, at question index 2 of a three-question section, the next index is
                // 3, so the lookup returns null and control falls through to the section-end
                // handling.
                var nextQuestionIndex = currentStep.QuestionIndex + 1;
                var questionForPosition = GetQuestionForPosition(midlifeContent, currentStep, nextQuestionIndex);

                if (questionForPosition != null)
                {
                    var quizStepDecision = new QuizStepDecision(QuizStep.Question, questionForPosition, nextQuestionIndex);

                    await UpdateCurrentStep(QuizStep.Question, currentStep.SectionIndex, nextQuestionIndex);

                    return new Result<QuizStepDecision>(quizStepDecision);
                }

                var nextSectionIndex = currentStep.SectionIndex + 1;
                // ElementAtOrDefault returns null past the last section instead of throwing, and
                // that null is what selects EndOfQuiz.
                var nextSection = midlifeContent.Quiz.Sections.ElementAtOrDefault(nextSectionIndex);
                var updatedStep = nextSection != null ? QuizStep.SectionEnd : QuizStep.EndOfQuiz;

                var sectionEndDecision = new QuizStepDecision(updatedStep, midlifeContent.Quiz.Sections[currentStep.SectionIndex].SectionEnd);

                // The question index falls back to 0 here, and later moves from a section end
                // ignore it.
                await UpdateCurrentStep(updatedStep, currentStep.SectionIndex);

                return new Result<QuizStepDecision>(sectionEndDecision);
            }
            else if (currentStep.CurrentStep == QuizStep.EndOfQuiz)
            {
                // Asking for the next step at the end of the quiz returns the same end decision
                // again and leaves the stored position unchanged.
                return new Result<QuizStepDecision>(new QuizStepDecision(QuizStep.EndOfQuiz,
                    midlifeContent.Quiz.Sections[currentStep.SectionIndex].SectionEnd));
            }
            else
            {
                // Any step other than Question or EndOfQuiz, a section end among them, moves to
                // question 0 of the section after the stored index. For example, a section end
                // stored at section 0 moves to section 1, question 0. A missing next section, or
                // one with no questions, throws here.
                var nextQuestionDecision = new QuizStepDecision(QuizStep.Question, midlifeContent.Quiz.Sections[currentStep.SectionIndex + 1].Questions[0], 0);

                await UpdateCurrentStep(QuizStep.Question, currentStep.SectionIndex + 1);

                return new Result<QuizStepDecision>(nextQuestionDecision);
            }
        }

        /// <summary>
        /// Only moves back within a section; from the first question or any non-question step it
        /// returns the start of the quiz without changing the stored position.
        /// </summary>
        public async Task<Result<QuizStepDecision>> GetPreviousStep()
        {
            var currentStep = await _currentStepRepository.Get<QuizCurrentStep>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            // This default is returned whenever the current section has no earlier question.
            QuizStepDecision quizStepDecision = new QuizStepDecision(QuizStep.StartOfQuiz);

            if (currentStep.CurrentStep == QuizStep.Question)
            {
                // For example, at question 0 the index becomes -1, ElementAtOrDefault returns
                // null, and the default start-of-quiz decision is returned unchanged.
                var previousQuestionIndex = currentStep.QuestionIndex - 1;
                var questionForPosition = GetQuestionForPosition(midlifeContent, currentStep, previousQuestionIndex);

                if (questionForPosition != null)
                {
                    quizStepDecision = new QuizStepDecision(QuizStep.Question, questionForPosition, previousQuestionIndex);
                    await UpdateCurrentStep(QuizStep.Question, currentStep.SectionIndex, previousQuestionIndex);
                }
            }

            return new Result<QuizStepDecision>(quizStepDecision);
        }

        public async Task<Result<string>> GetNameForCurrentSection()
        {
            var currentStep = await _currentStepRepository.Get<QuizCurrentStep>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            // The name is looked up by the stored section index, so during a section end it still
            // names the section just finished; SectionType serves as the name.
            string sectionName = midlifeContent.Quiz.Sections[currentStep.SectionIndex].SectionType;

            return new Result<string>(sectionName);
        }

        /// <summary>
        /// Each call saves a whole new record that replaces the stored position. The question index
        /// defaults to 0 for section ends and for the first question of a new section.
        /// </summary>
        private async Task UpdateCurrentStep(QuizStep quizStep, int sectionIndex, int questionIndex = 0)
        {
            await _currentStepRepository.Update<QuizCurrentStep>(new QuizCurrentStep
            {
                CurrentStep = quizStep,
                SectionIndex = sectionIndex,
                QuestionIndex = questionIndex
            });
        }

        /// <summary>
        /// Returns null for an index outside the section, which callers use to detect section
        /// boundaries.
        /// </summary>
        private static QuizQuestion? GetQuestionForPosition(MidlifeContent midlifeContent, QuizCurrentStep currentStep, int indexForQuestion) =>
            midlifeContent.Quiz.Sections[currentStep.SectionIndex].Questions.ElementAtOrDefault(indexForQuestion);
    }
}
