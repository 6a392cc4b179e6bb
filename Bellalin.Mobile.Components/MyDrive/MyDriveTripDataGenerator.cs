/*
 * Produces a fixed list of ten sample trips, all dated in the same year, built entirely in memory.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Components.MyDrive
{
    public sealed class MyDriveTripDataGenerator
    {
        public IList<MyDriveTrip> GetTrips()
        {
            // Each entry passes a first date one day after the second, then 0, then 5, 10, 15 or
            // 20. The list is not in date order (January, February, March, then January again),
            // and a new list is built on every call, so callers may change it freely.
            return new List<MyDriveTrip>()
            {
                new MyDriveTrip(new DateTime(2022, 1, 11), new DateTime(2022, 01, 10), 0, 10),
                new MyDriveTrip(new DateTime(2022, 2, 21), new DateTime(2022, 02, 20), 0, 10),
                new MyDriveTrip(new DateTime(2022, 3, 26), new DateTime(2022, 03, 25), 0, 15),
                new MyDriveTrip(new DateTime(2022, 1, 6), new DateTime(2022, 01, 05), 0, 5),
                new MyDriveTrip(new DateTime(2022, 2, 11), new DateTime(2022, 02, 10), 0, 10),
                new MyDriveTrip(new DateTime(2022, 3, 16), new DateTime(2022, 03, 15), 0, 15),
                new MyDriveTrip(new DateTime(2022, 5, 11), new DateTime(2022, 05, 10), 0, 5),
                new MyDriveTrip(new DateTime(2022, 5, 16), new DateTime(2022, 05, 15), 0, 5),
                new MyDriveTrip(new DateTime(2022, 7, 11), new DateTime(2022, 07, 10), 0, 10),
                new MyDriveTrip(new DateTime(2022, 8, 16), new DateTime(2022, 08, 15), 0, 20),
            };
        }
    }
}
