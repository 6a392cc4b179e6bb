/*
 * Stored quiz state: one score per answered question, and a stage that starts as NotStarted.
 */
using System.Collections.Generic;

namespace Midlife.Core.Behaviors.Quiz
{
    public sealed class QuizProgress
    {
        public IList<QuizQuestionScore> QuestionScores { get; set; } = new List<QuizQuestionScore>();
        public QuizStage                Stage          { get; set; } = QuizStage.NotStarted;
    }
}
