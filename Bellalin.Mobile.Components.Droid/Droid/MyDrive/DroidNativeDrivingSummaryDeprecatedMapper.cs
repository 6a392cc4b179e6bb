/*
 * Converts a native SDK driving summary into the deprecated app model. The assessment start time
 * is converted from Unix time to UTC, distance and trip count are copied, and the boxed discount
 * and score values are unboxed to doubles.
 */
using Bellalin.Mobile.Application.Support.Extensions.Droid;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.MyDrive;
using Com.Ixratia.Mobile.Android.Portal.Drivingsummary;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    public class DroidNativeDrivingSummaryDeprecatedMapper : INativeDrivingSummaryDeprecatedMapper<DrivingSummary>
    {
        public MyDriveDrivingSummaryDeprecated GetDrivingSummary(DrivingSummary nativeDrivingSummary)
        {
            // The arguments are positional, so their order must match the
            // MyDriveDrivingSummaryDeprecated constructor.
            return new MyDriveDrivingSummaryDeprecated(
                nativeDrivingSummary.DateAssessmentStarted.Time.UnixToUtc(),
                nativeDrivingSummary.DistanceDriven,
                nativeDrivingSummary.NumberOfTrips,
                nativeDrivingSummary.CurrentDiscount.DoubleValue(),
                nativeDrivingSummary.ProjectedDiscount.DoubleValue(),
                nativeDrivingSummary.OverallScore.DoubleValue()
            );
        }
    }
}
