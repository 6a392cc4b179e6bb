/*
 * Defines quiz step kinds; EndOfQuiz is zero and so the default, while StartOfQuiz is three.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public enum QuizStep
    {
        EndOfQuiz = 0,
        Question = 1,
        SectionEnd = 2,
        StartOfQuiz = 3
    }
}
