/*
 * Turns stored quiz progress into a final result and records it. FinalizeResult saves progress as
 * Completed, then scores each section against the highest total its options allow. It assigns
 * High, Medium or Low tiers from the content's thresholds and picks the highest and lowest
 * sections. It then updates the feedback status and stores the result, and publishes
 * QuizCompletedEvent last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Models.Events;
using Midlife.Core.Repositories.Models;

namespace Midlife.Core.Behaviors.Quiz
{
    public class QuizResultBehavior : IQuizResultBehavior
    {
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IBasicRepository<QuizProgress> _quizProgressRepository;
        private readonly IBasicRepository<QuizResultScore> _scoreRepository;
        private readonly IBasicRepository<UserFeedbackStatus> _userFeedbackStatusRepository;
        private readonly IEventBusPublisher _eventBusPublisher;

        public QuizResultBehavior(IBasicRepository<MidlifeContent> midlifeContentRepository,
            IBasicRepository<QuizProgress> quizProgressRepository,
            IBasicRepository<QuizResultScore> scoreRepository,
            IBasicRepository<UserFeedbackStatus> userFeedbackStatusRepository,
            IEventBusPublisher eventBusPublisher)
        {
            _midlifeContentRepository = midlifeContentRepository;
            _quizProgressRepository = quizProgressRepository;
            _scoreRepository = scoreRepository;
            _userFeedbackStatusRepository = userFeedbackStatusRepository;
            _eventBusPublisher = eventBusPublisher;
        }

        /// <summary>
        /// The event goes out only after both repositories are updated, so handlers read the new
        /// result and feedback status.
        /// </summary>
        public async Task FinalizeResult()
        {
            var quizProgress = await _quizProgressRepository.Get<QuizProgress>();

            await MarkQuizAsCompleted(quizProgress);
            var resultScore = await GetResultForScore(quizProgress);
            await UpdateScoreRepository(resultScore);

            _eventBusPublisher.PublishEvent(new QuizCompletedEvent());
        }

        private async Task MarkQuizAsCompleted(QuizProgress quizProgress)
        {
            quizProgress.Stage = QuizStage.Completed;
            await _quizProgressRepository.Update<QuizProgress>(quizProgress);
        }

        /// <summary>
        /// A section's percentage is its summed option scores over its maximum; e.g. three
        /// questions whose best options score 4 give a maximum of 12, and answers scoring 3, 3 and
        /// 3 give 9/12 = 75%.
        /// </summary>
        private async Task<QuizResultScore> GetResultForScore(QuizProgress quizProgress)
        {
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            // Built in section order, so maxSectionScores[sectionIndex] lines up with the loop
            // below.
            var maxSectionScores = midlifeContent.Quiz.Sections.Select(GetMaximumScoreForSection).ToList();
            var maxTotalScore = maxSectionScores.Sum();

            var sectionResults = new List<QuizSectionScore>();
            var userSectionScores = new List<int>();

            for (var sectionIndex = 0; sectionIndex < midlifeContent.Quiz.Sections.Count; sectionIndex++)
            {
                // A section with no answered questions sums to 0 and so gets 0%.
                var userSectionScore = quizProgress.QuestionScores
                    .Where(s => s.SectionIndex == sectionIndex)
                    .Select(score => score.Score)
                    .Sum();

                userSectionScores.Add(userSectionScore);

                // The float cast makes the division fractional; integer division would turn 9/12
                // into 0.
                double userSectionPercentage = ((float) userSectionScore / maxSectionScores[sectionIndex]) * 100d;
                // Math.Round rounds halves to even by default, so 62.5 becomes 62 and 63.5 becomes
                // 64.
                float userSectionPercentageRounded = (float) Math.Round(userSectionPercentage);

                var quizSection = midlifeContent.Quiz.Sections[sectionIndex];
                var sectionScoreTier = GetTierForSectionScore(userSectionScore, quizSection);

                sectionResults.Add(new QuizSectionScore(sectionScoreTier, userSectionPercentageRounded, quizSection.SectionType));
            }

            // Summed raw scores over summed maximums, not an average of section percentages; e.g.
            // 9/12 and 2/8 give 11/20 = 55%, whereas averaging 75% and 25% would give 50%.
            var totalScoreCalculated = ((float) userSectionScores.Sum() / maxTotalScore) * 100;
            var totalScoreCalculatedRounded = (float) Math.Round(totalScoreCalculated);

            var totalResultTier = GetResultTierForTotalScore(totalScoreCalculatedRounded, midlifeContent.Quiz);

            return new QuizResultScore
            {
                ResultTier = totalResultTier,
                TotalScore = totalScoreCalculatedRounded,
                HighestScoreSectionName = GetHighestScoreSection(userSectionScores, midlifeContent.Quiz.Sections),
                LowestScoreSectionName = GetLowestScoreSection(userSectionScores, midlifeContent.Quiz.Sections),
                SectionScores = sectionResults
            };
        }

        /// <summary>
        /// Each question adds its best option's score; options scored 0, 2 and 4 add 4.
        /// </summary>
        private int GetMaximumScoreForSection(QuizSection section) =>
            section.Questions.Sum(s => s.Options.Max(o => o.Score));

        /// <summary>
        /// High is checked first, and anything below MediumScoreThreshold is Low; with thresholds
        /// 70 and 40, both 55 and exactly 40 are Medium.
        /// </summary>
        private QuizResultTier GetResultTierForTotalScore(float totalScorePercentage, Content.Quiz quiz)
        {
            if (totalScorePercentage >= quiz.HighScoreThreshold)
            {
                return QuizResultTier.High;
            }

            return totalScorePercentage >= quiz.MediumScoreThreshold ? QuizResultTier.Medium : QuizResultTier.Low;
        }

        /// <summary>
        /// Compares the per-question average, taken with integer division, to the section
        /// thresholds; 10 points over 3 questions averages 3, not 3.33.
        /// </summary>
        private QuizResultTier GetTierForSectionScore(int sectionScore, QuizSection quizSection)
        {
            int averageSectionScore = sectionScore / quizSection.Questions.Count;

            if (averageSectionScore >= quizSection.HighScoreThreshold)
            {
                return QuizResultTier.High;
            }

            return averageSectionScore < quizSection.LowScoreThreshold ? QuizResultTier.Low : QuizResultTier.Medium;
        }

        /// <summary>
        /// Returns the SectionType of the section with the largest raw total, or null when all
        /// totals are equal, as with a single section; ties go to the earliest, so [5, 8, 8] gives
        /// index 1.
        /// </summary>
        private string? GetHighestScoreSection(IList<int> totalScoreForSections, IList<QuizSection> quizSections)
        {
            string? highestScoreSection = null;
            var maxScore = totalScoreForSections.Max();

            if (totalScoreForSections.Distinct().Count() > 1)
            {
                int highestScoreIndex = totalScoreForSections.ToList().IndexOf(maxScore);
                highestScoreSection = quizSections[highestScoreIndex].SectionType;
            }

            return highestScoreSection;
        }

        /// <summary>
        /// Same rule with the minimum; [8, 5, 5] gives index 1.
        /// </summary>
        private string? GetLowestScoreSection(IList<int> totalScoreForSections, IList<QuizSection> quizSections)
        {
            string? lowestScoreSectionTitle = null;
            var minScore = totalScoreForSections.Min();

            if (totalScoreForSections.Distinct().Count() > 1)
            {
                int lowestScoreIndex = totalScoreForSections.ToList().IndexOf(minScore);
                lowestScoreSectionTitle = quizSections[lowestScoreIndex].SectionType;
            }

            return lowestScoreSectionTitle;
        }

        /// <summary>
        /// The previous result must be read before the new one replaces it, because the pending
        /// flag compares against it.
        /// </summary>
        private async Task UpdateScoreRepository(QuizResultScore newResultScore)
        {
            var existingResultScore = await _scoreRepository.Get<QuizResultScore>();

            var userFeedbackStatus = await _userFeedbackStatusRepository.Get<UserFeedbackStatus>();

            // Feedback is pending on the first stored result, whose tier is unknown, or when the new
            // total beats the previous one.
            userFeedbackStatus.IsUserFeedbackPending = existingResultScore.ResultTier == QuizResultTier.Unknown ||
                                                       newResultScore.TotalScore > existingResultScore.TotalScore;

            // Incremented on every finalized quiz, whether or not feedback is pending.
            userFeedbackStatus.QuizCompletedCount++;

            await _userFeedbackStatusRepository.Update<UserFeedbackStatus>(userFeedbackStatus);

            await _scoreRepository.Update<QuizResultScore>(newResultScore);
        }
    }
}
