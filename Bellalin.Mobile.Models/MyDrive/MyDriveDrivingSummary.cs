/*
 * Immutable driving summary for a period: total distance, trip count and seconds of driving
 * between a start and an end date. The constructor takes end date before start date, and both are
 * DateTime, so swapped arguments still compile.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveDrivingSummary
    {
        public MyDriveDrivingSummary(double distanceDriven, DateTime endDate, int numberOfTrips, long secondsOfDriving, DateTime startDate)
        {
            DistanceDriven = distanceDriven;
            EndDate = endDate;
            NumberOfTrips = numberOfTrips;
            SecondsOfDriving = secondsOfDriving;
            StartDate = startDate;
        }

        public double DistanceDriven { get; }

        public DateTime EndDate { get; }

        public int NumberOfTrips { get; }

        public long SecondsOfDriving { get; }

        public DateTime StartDate { get; }
    }
}
