/*
 * Immutable wrapper around a single MyDriveComponentScore, set by the constructor and exposed
 * through a get-only property.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveTripScoringAverage
    {
        public MyDriveComponentScore ComponentScore { get; }

        public MyDriveTripScoringAverage(MyDriveComponentScore componentScore)
        {
            ComponentScore = componentScore;
        }
    }
}
