using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Maps a scoring aggregate of the platform's trip detection SDK to the app's scoring average.
    /// </summary>
    public interface INativeScoringAverageMapper<in TNativeScoringAggregate>
    {
        MyDriveScoringAverage GetScoringAverage(TNativeScoringAggregate scoringAggregate);
    }
}
