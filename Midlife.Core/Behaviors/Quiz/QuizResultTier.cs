/*
 * Defines quiz result tiers with explicit integer values; Unknown is zero, so it is the default.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public enum QuizResultTier
    {
        Unknown = 0,
        High = 1,
        Medium = 2,
        Low = 3
    }
}
