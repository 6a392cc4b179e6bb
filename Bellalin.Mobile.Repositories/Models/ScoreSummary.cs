/*
 * Stored driving score summary for a date range, keyed by an auto-incremented Id. It holds the
 * overall score, separate scores for acceleration, braking, cornering, distracted driving and
 * speeding, and totals for distance, duration and number of trips.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SQLite;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public class ScoreSummary
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int OverallScore { get; set; }

        public int AccelerationScore { get; set; }

        public int BrakingScore { get; set; }

        public int CorneringScore { get; set; }

        public int DistractedDrivingScore { get; set; }

        public int SpeedingScore { get; set; }

        public double Distance { get; set; }

        public TimeSpan Duration { get; set; }

        public int NumberOfTrips { get; set; }
    }
}
