/*
 * Turns one SDK trip into a MyDriveTrip. GetTrip reads each field of the native trip and hands the
 * nested parts to static helpers, so the class holds no state. Events pass through two GetEvents
 * overloads: the map overload chooses which event types survive, and the list overload converts
 * each event, whose own geometry again goes through GetGeometry. Scores go through GetTripScores
 * and status through GetStatus. Every SDK enum is matched by its Java ordinal rather than by named
 * constant, so the mapping depends on the declaration order of those enums.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Extensions.Droid;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.MyDrive;
using Com.Ixratia.Mobile.Android.Portal.Trip;
using static Com.Ixratia.Mobile.Android.Portal.Trip.Event;
using static Com.Ixratia.Mobile.Android.Portal.Trip.TripScores;
using EventType = Bellalin.Mobile.Models.MyDrive.EventType;
using Point = Bellalin.Mobile.Models.MyDrive.Point;
using TripStatus = Bellalin.Mobile.Models.MyDrive.TripStatus;

namespace Bellalin.Mobile.Components.Droid.MyDrive
{
    /// <summary>
    /// Converts an SDK trip, with its events, geometry, scores and status, into a MyDriveTrip.
    /// </summary>
    public class DroidNativeTripMapper : INativeTripMapper<Com.Ixratia.Mobile.Android.Portal.Trip.Trip>
    {
        public MyDriveTrip GetTrip(Com.Ixratia.Mobile.Android.Portal.Trip.Trip nativeTrip)
        {
            // The end date comes before the start date in this argument list. Id, Score, Duration,
            // Distance and TimeZoneOffset are passed on unchanged, and either geometry argument
            // can be null.
            return new MyDriveTrip(
                nativeTrip.DateEnded.Time.UnixToUtc(),
                nativeTrip.DateStarted.Time.UnixToUtc(),
                nativeTrip.Duration,
                nativeTrip.Distance,
                GetEvents(nativeTrip.Events),
                GetGeometry(nativeTrip.Geometry),
                nativeTrip.Id,
                GetGeometry(nativeTrip.ReconstructedStartGeometry),
                nativeTrip.Score,
                GetTripScores(nativeTrip.Scores),
                GetStatus(nativeTrip.GetStatus()),
                nativeTrip.TimeZoneOffset);
        }

        /// <summary>
        /// Null input gives null; only the event type with ordinal 0 is kept, as Speeding, and
        /// all other types are dropped.
        /// </summary>
        private static IDictionary<Bellalin.Mobile.Models.MyDrive.CoreEventType, IList<MyDriveEvent>> GetEvents(IDictionary<IEventType, IList<Com.Ixratia.Mobile.Android.Portal.Trip.Event>> nativeTripEvents)
        {
            if (nativeTripEvents == null)
            {
                return null;
            }

            var events = new Dictionary<Bellalin.Mobile.Models.MyDrive.CoreEventType, IList<MyDriveEvent>>();

            foreach (var nativeEventTypeEvents in nativeTripEvents)
            {
                if (nativeEventTypeEvents.Key is Com.Ixratia.Mobile.Android.Portal.Trip.Event.CoreEventType coreEventType
                    && coreEventType.Ordinal() == 0)
                {
                    // Map keys are unique and only one ordinal is accepted, so Add runs at most
                    // once and cannot throw on a duplicate Speeding key. The result is an empty
                    // dictionary, not null, when no such key is present.
                    events.Add(Bellalin.Mobile.Models.MyDrive.CoreEventType.Speeding, GetEvents(nativeEventTypeEvents.Value));
                }
            }

            return events;
        }

        /// <summary>
        /// Null or empty geometry gives null rather than an empty list, so callers must null-check.
        /// </summary>
        private static IList<Point> GetGeometry(IList<Com.Ixratia.Mobile.Android.Portal.Trip.Point> nativeTripGeometry)
        {
            // Only latitude and longitude are copied from each SDK point, and the points keep
            // their original order.
            return nativeTripGeometry.IsNullOrEmpty()
                ? null
                : nativeTripGeometry.Select(np => new Point(np.Latitude, np.Longitude)).ToList();

        }

        /// <summary>
        /// Sub-score types with ordinals 0 to 3 map to acceleration, braking, cornering and
        /// speeding; any others are skipped.
        /// </summary>
        private static MyDriveTripScores GetTripScores(TripScores nativeTripScores)
        {
            if (nativeTripScores == null)
            {
                return null;
            }
            
            var subScores = new Dictionary<SubScoreType, double>();

            // Each value is an SDK boxed number read with DoubleValue. Keys that are not
            // CoreSubScoreType fail the pattern match and are skipped, so subScores can end up
            // empty.
            foreach (var nativeTripScore in nativeTripScores.SubScores)
            {
                if (nativeTripScore.Key is CoreSubScoreType coreSubScoreType)
                {
                    switch (coreSubScoreType.Ordinal())
                    {
                        case 0:
                            subScores.Add(SubScoreType.Acceleration, nativeTripScore.Value.DoubleValue());
                            break;
                        case 1:
                            subScores.Add(SubScoreType.Braking, nativeTripScore.Value.DoubleValue());
                            break;
                        case 2:
                            subScores.Add(SubScoreType.Cornering, nativeTripScore.Value.DoubleValue());
                            break;
                        case 3:
                            subScores.Add(SubScoreType.Speeding, nativeTripScore.Value.DoubleValue());
                            break;
                    }
                }
            }

            // Overall is passed through as is, even when no sub-score type was recognised.
            return new MyDriveTripScores(nativeTripScores.Overall, subScores);
        }

        /// <summary>
        /// Ordinal 0 (valid) is Complete and 1 (incomplete) is InProgress; any other ordinal becomes Unknown.
        /// </summary>
        private static TripStatus GetStatus(Java.Lang.Enum nativeStatus)
        {
            // For example, ordinal 1 gives InProgress, and ordinal 2 or higher gives Unknown.
            return nativeStatus.Ordinal() switch
            {
                0 => TripStatus.Complete,
                1 => TripStatus.InProgress,
                _ => TripStatus.Unknown
            };
        }

        /// <summary>
        /// This is the list overload, called by the map overload for the Speeding entry. It
        /// converts every event in SDK order without filtering any of them out.
        /// </summary>
        private static IList<MyDriveEvent> GetEvents(
            IList<Com.Ixratia.Mobile.Android.Portal.Trip.Event> nativeEvents)
        {
            var events = new List<MyDriveEvent>();

            foreach (var nativeEvent in nativeEvents)
            {
                // Ordinals 1 to 4 (mild to extreme) map to Low through VeryHigh; 0 or anything outside
                // that range becomes VeryLow.
                var eventSeverity = nativeEvent.GetSeverity().Ordinal() switch
                {
                    1 => Bellalin.Mobile.Models.MyDrive.EventSeverity.Low,
                    2 => Bellalin.Mobile.Models.MyDrive.EventSeverity.Medium,
                    3 => Bellalin.Mobile.Models.MyDrive.EventSeverity.High,
                    4 => Bellalin.Mobile.Models.MyDrive.EventSeverity.VeryHigh,
                    _ => Bellalin.Mobile.Models.MyDrive.EventSeverity.VeryLow
                };
                
                // Each event's own geometry also goes through GetGeometry, so it is null when the
                // SDK list is null or empty. The event date uses the same UnixToUtc conversion as
                // the trip dates.
                events.Add(new MyDriveEvent(
                    nativeEvent.AverageSpeed,
                    nativeEvent.Date.Time.UnixToUtc(),
                    nativeEvent.Duration,
                    nativeEvent.Latitude,
                    nativeEvent.Longitude,
                    GetGeometry(nativeEvent.Geometry),
                    eventSeverity,
                    nativeEvent.Speed,
                    nativeEvent.SpeedLimit
                    ));
            }

            return events;
        }
    }
}
