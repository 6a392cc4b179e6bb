/*
 * Immutable set of five double-precision component scores for acceleration, braking, cornering,
 * distracted driving and speeding, fixed by the constructor; unlike JourneyComponentScores, these
 * values can carry fractional parts.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveComponentScore
    {
        public MyDriveComponentScore(double acceleration, double braking, double cornering, double distractedDriving, double speeding)
        {
            Acceleration = acceleration;
            Braking = braking;
            Cornering = cornering;
            DistractedDriving = distractedDriving;
            Speeding = speeding;
        }

        public double Acceleration { get; }

        public double Braking { get; }

        public double Cornering { get; }

        public double DistractedDriving { get; }

        public double Speeding { get; }
    }
}
