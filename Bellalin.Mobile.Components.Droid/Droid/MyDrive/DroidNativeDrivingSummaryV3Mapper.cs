/*
 * Converts a native V3 driving summary into the app's MyDriveDrivingSummary. The start and end
 * dates go from Unix time to UTC and driving seconds are unboxed to a long.
 */
using Bellalin.Mobile.Application.Support.Extensions.Droid;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.MyDrive;
using Com.Ixratia.Mobile.Android.Portal.Drivingsummary;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidNativeDrivingSummaryV3Mapper : INativeDrivingSummaryMapper<DrivingSummaryV3>
    {
        public MyDriveDrivingSummary GetDrivingSummary(DrivingSummaryV3 nativeDrivingSummary)
        {
            // The order is distance, end date, trips, seconds, start date, and it must match the
            // constructor's parameters.
            return new MyDriveDrivingSummary(
                nativeDrivingSummary.DistanceDriven,
                nativeDrivingSummary.EndDate.Time.UnixToUtc(),
                nativeDrivingSummary.NumberOfTrips,
                nativeDrivingSummary.SecondsOfDriving.LongValue(),
                nativeDrivingSummary.StartDate.Time.UnixToUtc());
        }
    }
}
