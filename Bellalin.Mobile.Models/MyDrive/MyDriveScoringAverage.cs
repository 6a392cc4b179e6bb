/*
 * Immutable pairing of an overall average score with a MyDriveTripScoringAverage breakdown, both
 * supplied once to the constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveScoringAverage
    {
        public MyDriveScoringAverage(double averageScore, MyDriveTripScoringAverage tripScoringAverage)
        {
            AverageScore = averageScore;
            TripScoringAverage = tripScoringAverage;
        }

        public double AverageScore { get; }

        public MyDriveTripScoringAverage TripScoringAverage { get; }
    }
}
