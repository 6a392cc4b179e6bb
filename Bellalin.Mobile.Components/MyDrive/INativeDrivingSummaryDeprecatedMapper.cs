using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Maps a driving summary of the platform's trip detection SDK to the app's deprecated
    /// driving summary.
    /// </summary>
    public interface INativeDrivingSummaryDeprecatedMapper<in TNativeDrivingSummary>
    {
        MyDriveDrivingSummaryDeprecated GetDrivingSummary(TNativeDrivingSummary nativeDrivingSummary);
    }
}
