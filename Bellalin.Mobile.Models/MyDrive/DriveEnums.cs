/*
 * Driving event, insight, score and trip enums that share member names but not numbering.
 */
namespace Bellalin.Mobile.Models.MyDrive
{
    public enum CoreEventType
    {
        Acceleration,
        Braking,
        Cornering,
        Speeding
    }

    public enum EventSeverity
    {
        VeryLow,
        Low,
        Medium,
        High,
        VeryHigh
    }

    /// <summary>
    /// Casting by number mismatches: CoreEventType.Speeding is 3 but EventType.Speeding is 4, and
    /// InsightType adds Unknown at 0.
    /// </summary>
    public enum EventType
    {
        Acceleration,
        Braking,
        Cornering,
        DistractedDriving,
        Speeding
    }

    public enum InsightType
    {
        Unknown,
        Braking,
        Acceleration,
        Speeding,
        Cornering,
        PhoneDistraction
    }

    public enum SubScoreType
    {
        Acceleration,
        Braking,
        Cornering,
        Speeding,
        DistractedDriving
    }

    /// <summary>
    /// Unknown is last, so default(TripStatus) is InProgress.
    /// </summary>
    public enum TripStatus
    {
        InProgress,
        Complete,
        Unknown
    }
}
