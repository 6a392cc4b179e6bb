/*
 * Immutable fund risk rating: an integer score, its rating system, and the top possible score. The
 * top score is kept as text, so comparing the two requires parsing first.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    public class Risk
    {
        public string HighestPossibleScore { get; }
        public string RatingSystem { get; }

        public int RiskScore { get; }


        public Risk(string highestPossibleScore, string ratingSystem, int riskScore)
        {
            HighestPossibleScore = highestPossibleScore;
            RatingSystem = ratingSystem;
            RiskScore = riskScore;
        }
    }
}
