/*
 * Immutable set of five integer scores for one journey, one per driving component, assigned once
 * in the constructor and read-only afterwards; it has the same shape as MyDriveComponentScore but
 * holds whole numbers instead of doubles.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class JourneyComponentScores
    {
        public JourneyComponentScores(int accelerationScore, int brakingScore, int corneringScore, int distractedDrivingScore, int speedingScore)
        {
            AccelerationScore = accelerationScore;
            BrakingScore = brakingScore;
            CorneringScore = corneringScore;
            DistractedDrivingScore = distractedDrivingScore;
            SpeedingScore = speedingScore;
        }

        public int AccelerationScore { get; }

        public int BrakingScore { get; }

        public int CorneringScore { get; }

        public int DistractedDrivingScore { get; }

        public int SpeedingScore { get; }
    }
}
