using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Maps a driving summary of the platform's trip detection SDK to the app's driving summary.
    /// </summary>
    public interface INativeDrivingSummaryMapper<in TNativeDrivingSummary>
    {
        MyDriveDrivingSummary GetDrivingSummary(TNativeDrivingSummary nativeDrivingSummary);
    }
}
