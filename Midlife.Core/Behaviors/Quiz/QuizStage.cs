/*
 * Defines quiz progress stages as explicit integers, with NotStarted at zero and so the default.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public enum QuizStage
    {
        NotStarted = 0,
        InProgress = 1,
        Completed = 2
    }
}
