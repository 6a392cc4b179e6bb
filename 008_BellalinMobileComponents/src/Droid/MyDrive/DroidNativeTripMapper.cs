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
        /// Null input gives null; only the event type with ordinal 0 is kept, as SpeedExceeded, and
        /// all other types are dropped.
        /// </summary>
        private static IDictionary<EventType, IList<Bellalin.Mobile.Models.MyDrive.Event>> GetEvents(IDictionary<IEventType, IList<Com.Ixratia.Mobile.Android.Portal.Trip.Event>> nativeTripEvents)
        {
            if (nativeTripEvents == null)
            {
                return null;
            }

            var events = new Dictionary<EventType, IList<Bellalin.Mobile.Models.MyDrive.Event>>();

            foreach (var nativeEventTypeEvents in nativeTripEvents)
            {
                if (nativeEventTypeEvents.Key is CoreEventType coreEventType
                    && coreEventType.Ordinal() == 0)
                {
                    events.Add(EventType.SpeedExceeded, GetEvents(nativeEventTypeEvents.Value));
                }
            }

            return events;
        }

        /// <summary>
        /// Null or empty geometry gives null rather than an empty list, so callers must null-check.
        /// </summary>
        private static IList<Point> GetGeometry(IList<Com.Ixratia.Mobile.Android.Portal.Trip.Point> nativeTripGeometry)
        {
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

            return new MyDriveTripScores(nativeTripScores.Overall, subScores);
        }

        /// <summary>
        /// Ordinal 0 is Valid and 1 is Incomplete; any other ordinal becomes Inaccurate.
        /// </summary>
        private static TripStatus GetStatus(Java.Lang.Enum nativeStatus)
        {
            return nativeStatus.Ordinal() switch
            {
                0 => TripStatus.Valid,
                1 => TripStatus.Incomplete,
                _ => TripStatus.Inaccurate
            };
        }

        private static IList<Bellalin.Mobile.Models.MyDrive.Event> GetEvents(
            IList<Com.Ixratia.Mobile.Android.Portal.Trip.Event> nativeEvents)
        {
            var events = new List<Bellalin.Mobile.Models.MyDrive.Event>();

            foreach (var nativeEvent in nativeEvents)
            {
                // Ordinals 1 to 4 map to Mild through Extreme; 0 or anything outside that range
                // becomes None.
                var eventSeverity = nativeEvent.GetSeverity().Ordinal() switch
                {
                    1 => Bellalin.Mobile.Models.MyDrive.EventSeverity.Mild,
                    2 => Bellalin.Mobile.Models.MyDrive.EventSeverity.Moderate,
                    3 => Bellalin.Mobile.Models.MyDrive.EventSeverity.Severe,
                    4 => Bellalin.Mobile.Models.MyDrive.EventSeverity.Extreme,
                    _ => Bellalin.Mobile.Models.MyDrive.EventSeverity.None
                };
                
                events.Add(new Bellalin.Mobile.Models.MyDrive.Event(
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
