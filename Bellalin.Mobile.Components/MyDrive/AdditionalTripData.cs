namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Extra detail to fetch with a trip.
    /// </summary>
    public enum AdditionalTripData
    {
        Events,
        Geometry,
        Scoring
    }
}
