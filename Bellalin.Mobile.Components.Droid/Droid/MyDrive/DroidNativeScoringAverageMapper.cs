/*
 * Maps an SDK scoring aggregate to the app's scoring average. It keeps the overall average score
 * and builds the trip component scores from one daily score.
 */
using System.Linq;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.MyDrive;
using Com.Ixratia.Mobile.Android.Portal.Scoring;
using static Com.Ixratia.Mobile.Android.Portal.Scoring.ScoringAggregate;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidNativeScoringAverageMapper : INativeScoringAverageMapper<ScoringAggregate>
    {
        public MyDriveScoringAverage GetScoringAverage(ScoringAggregate scoringAggregate)
        {
            return new MyDriveScoringAverage(scoringAggregate.AverageScore,
                new MyDriveTripScoringAverage(
                    GetComponentScore(scoringAggregate.DailyScores.First())));
        }

        /// <summary>
        /// Copies the acceleration, braking, cornering, distraction and speed scores in the order
        /// the MyDriveComponentScore constructor expects.
        /// </summary>
        private static MyDriveComponentScore GetComponentScore(DailyScore dailyScore)
        {
            return new MyDriveComponentScore(
                dailyScore.Acceleration.Score,
                dailyScore.Braking.Score,
                dailyScore.Cornering.Score,
                dailyScore.Distracted.Score,
                dailyScore.Speed.Score);
        }
    }
}
