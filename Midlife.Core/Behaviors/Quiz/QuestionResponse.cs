/*
 * Carries one quiz answer: the section and question positions in the content's quiz, and the
 * chosen option title that QuizProgressBehavior matches against option titles.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public sealed class QuestionResponse
    {
        public int SectionIndex { get; }
        public int QuestionIndex { get; }
        public string? QuestionSelection { get; }

        public QuestionResponse(int sectionIndex, int questionIndex, string? questionSelection)
        {
            SectionIndex = sectionIndex;
            QuestionIndex = questionIndex;
            QuestionSelection = questionSelection;
        }
    }
}
