/*
 * Immutable summary combining an assessment start date, distance, trip count, current and
 * projected discounts and an overall score, all set once by the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveDrivingSummaryDeprecated
    {
        /// <summary>
        /// Arguments are positional and four of them are doubles, so swapping distance, current
        /// discount, projected discount or overall score compiles without complaint.
        /// </summary>
        public MyDriveDrivingSummaryDeprecated(DateTime dateAssessmentStarted, double distanceDriven, int numberOfTrips, double currentDiscount, double projectedDiscount, double overallScore)
        {
            DateAssessmentStarted = dateAssessmentStarted;
            DistanceDriven = distanceDriven;
            NumberOfTrips = numberOfTrips;
            CurrentDiscount = currentDiscount;
            ProjectedDiscount = projectedDiscount;
            OverallScore = overallScore;
        }

        public DateTime DateAssessmentStarted { get; }

        public double DistanceDriven { get; }

        public int NumberOfTrips { get; }

        public double CurrentDiscount { get; }

        public double ProjectedDiscount { get; }

        public double OverallScore { get; }
    }
}
