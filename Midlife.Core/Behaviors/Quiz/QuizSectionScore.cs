/*
 * One section's outcome: a tier taken from its integer per-question average, and Score as its
 * rounded percentage of the section maximum.
 */
namespace Midlife.Core.Behaviors.Quiz
{
    public sealed class QuizSectionScore
    {
        public QuizResultTier ResultTier { get; }
        public float Score { get; }
        public string SectionType { get; }

        public QuizSectionScore(QuizResultTier resultTier, float score, string sectionType)
        {
            ResultTier = resultTier;
            Score      = score;
            SectionType = sectionType;
        }
    }
}
