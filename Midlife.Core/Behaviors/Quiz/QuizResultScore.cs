/*
 * Final quiz result: tier, rounded total percentage and per-section scores. The highest and lowest
 * fields hold SectionType values, and are null when all sections tie.
 */
using System.Collections.Generic;

namespace Midlife.Core.Behaviors.Quiz
{
    public sealed class QuizResultScore
    {
        public QuizResultTier         ResultTier              { get; set; }
        public float                  TotalScore              { get; set; }
        public string?                HighestScoreSectionName { get; set; }
        public string?                LowestScoreSectionName  { get; set; }
        public IList<QuizSectionScore> SectionScores          { get; set; }
    }
}
