/*
 * A stored per-question score, identified by section and question index; only Score can change, so
 * a re-answer updates it in place.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public sealed class QuizQuestionScore
    {
        public int SectionIndex { get; }
        public int QuestionIndex { get; }
        public int Score { get; set; }

        public QuizQuestionScore(int sectionIndex, int questionIndex, int score)
        {
            SectionIndex = sectionIndex;
            QuestionIndex = questionIndex;
            Score = score;
        }
    }
}
