/*
 * Describes what the quiz shows next: a bare step, a question with its index, or a section end.
 * Each constructor sets only its own fields and leaves the others null.
 */
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.Behaviors.Quiz
{
    public sealed class QuizStepDecision
    {
        public QuizStep Step { get; }
        public QuizQuestion? Question { get; }
        public QuizSectionEnd? SectionEnd { get; }
        /// <summary>
        /// Stays -1 unless the question constructor is used.
        /// </summary>
        public int QuestionIndex { get; } = -1;

        public QuizStepDecision(QuizStep step)
        {
            Step = step;
        }

        public QuizStepDecision(QuizStep step, QuizQuestion question, int questionIndex)
        {
            Step = step;
            Question = question;
            QuestionIndex = questionIndex;
        }

        public QuizStepDecision(QuizStep step, QuizSectionEnd sectionEnd)
        {
            Step = step;
            SectionEnd = sectionEnd;
        }
    }
}
