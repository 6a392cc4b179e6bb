/*
 * Sets up a user who has finished the quiz, for BDD tests. It first runs the onboarding shortcut,
 * then stores a completed QuizProgress and a QuizResultScore, then reads the progress back to
 * check it. The data argument is ignored, and the stored records are always the same fixed values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Testing.Bdd.Shortcut;
using Midlife.Core.Behaviors.Quiz;
using Newtonsoft.Json.Linq;


namespace Midlife.Bdd.Support.Shortcuts
{
    [BddShortcut(ShortcutNames.QuizCompleted)]
    public class QuizCompletedShortcut : IBddShortcut
    {
        /// <summary>
        /// Both repositories are resolved in CompleteQuiz and reused by ValidateShortcut, so the
        /// two steps must run in that order.
        /// </summary>
        IBasicRepository<QuizProgress> _quizProgressRepo;
        IBasicRepository<QuizResultScore> _quizResultScoreRepo;

        public async Task TakeShortcut(JObject data = null)
        {
            // Onboarding is applied first, so the quiz records are written on top of an onboarded
            // user's activity state.
            var onboardedShortCut = new OnboardedUserShortcut();
            await onboardedShortCut.TakeShortcut();

            await CompleteQuiz();
            await ValidateShortcut();
        }

        private async Task CompleteQuiz()
        {
            _quizProgressRepo = AppContainerProxy.Instance.GetInstance<IBasicRepository<QuizProgress>>();
            _quizResultScoreRepo = AppContainerProxy.Instance.GetInstance<IBasicRepository<QuizResultScore>>();
            // The stage is set to Completed with six question scores: first arguments 0, 1 and 2
            // appear twice each, with second arguments 0 and 1, and every score ends in 5.
            await _quizProgressRepo.Update(
                new QuizProgress()
                {
                    Stage = QuizStage.Completed,
                    QuestionScores = new List<QuizQuestionScore>
                    {
                        new QuizQuestionScore(0, 0, 5),
                        new QuizQuestionScore(0, 1, 5),
                        new QuizQuestionScore(1, 0, 5),
                        new QuizQuestionScore(1, 1, 5),
                        new QuizQuestionScore(2, 0, 5),
                        new QuizQuestionScore(2, 1, 5)
                    }
                });
            // Sample result: total 100 in the High tier, with Wealth 90, Wellbeing 70 and Work
            // 80, all High.
            await _quizResultScoreRepo.Update(
                new QuizResultScore()
                {
                    TotalScore = 100f,
                    ResultTier = QuizResultTier.High,
                    SectionScores = new List<QuizSectionScore>
                    {
                        new QuizSectionScore(QuizResultTier.High, 90f,"Wealth"),
                        new QuizSectionScore(QuizResultTier.High, 70f, "Wellbeing"),
                        new QuizSectionScore(QuizResultTier.High, 80f, "Work")
                    }
                });
        }

        private async Task ValidateShortcut()
        {
            // Only a missing record makes this fail; the stored stage and scores are not compared
            // with what was written.
            var QuizProgress = await _quizProgressRepo.Get<QuizProgress>();
            if (QuizProgress == null)
            {
                throw new BddShortcutException("Shortcut failed to complete onboarding");
            }
        }
    }
}
