/*
 * Each test starts a fresh app and stores the content document, which has two sections of two
 * questions each. It then drives the quiz behaviours: progress stores answers, the result
 * behaviour scores them, and the step behaviour walks the questions. Answer feeds responses in
 * section-major order, and FinalizeResult must run after the answers for a score to be written.
 * Scores, progress and feedback state are read back through their repositories.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.Repositories.Models;
using Xunit;

namespace Midlife.Tests.App
{
    [Collection(AppCollection.Name)]
    public class QuizTests
    {
        [Fact]
        public async Task AnswersAreScoredIntoAResultTier()
        {
            var host = AppTestHost.Start();
            await host.StoreContentDocument();

            // Wealth gets two Always answers and Work gets Never then Rarely.
            await Answer(host, "Always", "Always", "Never", "Rarely");
            await host.Resolve<IQuizResultBehavior>().FinalizeResult();

            var result = await host.Resolve<IBasicRepository<QuizResultScore>>().Get<QuizResultScore>();
            // 9 of 16 points is 56%: between the medium (40) and high (70) thresholds.
            Assert.Equal(QuizResultTier.Medium, result.ResultTier);
            // 9/16 is 56.25%; the stored total is the whole number 56.
            Assert.Equal(56f, result.TotalScore);
            // Wealth, with two Always answers, scores above Work, with Never and Rarely.
            Assert.Equal("Wealth", result.HighestScoreSectionName);
            Assert.Equal("Work", result.LowestScoreSectionName);
            // Section tiers come back in section order: Wealth first, then Work.
            Assert.Equal(new[] { QuizResultTier.High, QuizResultTier.Low }, result.SectionScores.Select(s => s.ResultTier));
            var progress = await host.Resolve<IBasicRepository<QuizProgress>>().Get<QuizProgress>();
            // Finalizing the result moves progress to Completed.
            Assert.Equal(QuizStage.Completed, progress.Stage);
        }

        [Fact]
        public async Task FirstResultAsksForFeedbackButALowerRetakeDoesNot()
        {
            var host = AppTestHost.Start();
            await host.StoreContentDocument();
            var feedback = host.Resolve<IBasicRepository<UserFeedbackStatus>>();

            await Answer(host, "Always", "Always", "Often", "Often");
            await host.Resolve<IQuizResultBehavior>().FinalizeResult();
            // The first completed quiz leaves feedback pending.
            Assert.True((await feedback.Get<UserFeedbackStatus>()).IsUserFeedbackPending);

            // All Never scores below the first run, so this retake is the lower result.
            await Answer(host, "Never", "Never", "Never", "Never");
            await host.Resolve<IQuizResultBehavior>().FinalizeResult();
            var status = await feedback.Get<UserFeedbackStatus>();
            Assert.False(status.IsUserFeedbackPending);
            // The count includes both completions, even though the second did not ask for
            // feedback.
            Assert.Equal(2, status.QuizCompletedCount);
        }

        [Fact]
        public async Task AfterASectionsLastQuestionComesItsEndThenTheNextSection()
        {
            var host = AppTestHost.Start();
            await host.StoreContentDocument();
            var steps = host.Resolve<IQuizStepBehavior>();

            // Steps so far: Wealth question 0, then Wealth question 1; the next call gives
            // Wealth's section end.
            await steps.GetFirstStep();
            await steps.GetNextStep();
            var sectionEnd = (await steps.GetNextStep()).ResultData;
            var next = (await steps.GetNextStep()).ResultData;

            Assert.Equal(QuizStep.SectionEnd, sectionEnd.Step);
            Assert.Equal("Wealth done", sectionEnd.SectionEnd.Title);
            Assert.Equal(QuizStep.Question, next.Step);
            Assert.Equal("Do you enjoy your work?", next.Question.Title);
            // The question index restarts at 0 in the new section.
            Assert.Equal(0, next.QuestionIndex);
        }

        [Fact]
        public async Task AfterTheLastSectionsLastQuestionTheQuizEnds()
        {
            var host = AppTestHost.Start();
            await host.StoreContentDocument();
            var steps = host.Resolve<IQuizStepBehavior>();

            await steps.GetFirstStep();
            // These four calls give Wealth question 1, Wealth's end, Work question 0 and Work
            // question 1; the fifth call ends the quiz.
            for (var i = 0; i < 4; i++)
            {
                await steps.GetNextStep();
            }
            var end = (await steps.GetNextStep()).ResultData;

            Assert.Equal(QuizStep.EndOfQuiz, end.Step);
            // The end-of-quiz step carries its own end data, not Work's section end.
            Assert.Equal("All done", end.SectionEnd.Title);
            // The current section stays on the last one once the quiz has ended.
            Assert.Equal("Work", (await steps.GetNameForCurrentSection()).ResultData);
        }

        /// <summary>Answers the two questions of each of the two sections, in order.</summary>
        private static async Task Answer(AppTestHost host, params string[] selections)
        {
            var progress = host.Resolve<IQuizProgressBehavior>();
            for (var i = 0; i < selections.Length; i++)
            {
                // i / 2 is the section and i % 2 the question, so i = 3 answers section 1,
                // question 1.
                await progress.StoreQuestionResponse(new QuestionResponse(i / 2, i % 2, selections[i]));
            }
        }
    }
}
