/*
 * Holds the current quiz step and its section and question positions, both starting at zero.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public class QuizCurrentStep
    {
        public QuizStep CurrentStep   { get; set; }
        public int      SectionIndex  { get; set; } = 0;
        public int      QuestionIndex { get; set; } = 0;
    }
}
