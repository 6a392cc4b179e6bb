/*
 * Immutable record of one trip: start and end dates, duration, distance, score and status, plus
 * optional detail such as events grouped by core event type, route geometry, a reconstructed start
 * geometry and component scores. The full constructor stores every argument as given, collections
 * included by reference, while the short constructor delegates to it for trips known only by their
 * basic figures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveTrip
    {
        /// <summary>
        /// Dates come end first; both are DateTime, so swapping them still compiles.
        /// </summary>
        public MyDriveTrip(DateTime dateEnded, DateTime dateStarted, double duration, double distance, IDictionary<CoreEventType, IList<MyDriveEvent>> events, IList<Point> geometry, string id, IList<Point> reconstructedStartGeometry, double score, MyDriveTripScores scores, TripStatus status, long timeZoneOffset)
        {
            DateEnded = dateEnded;
            DateStarted = dateStarted;
            Duration = duration;
            Distance = distance;
            Events = events;
            Geometry = geometry;
            Id = id;
            ReconstructedStartGeometry = reconstructedStartGeometry;
            Score = score;
            Scores = scores;
            Status = status;
            TimeZoneOffset = timeZoneOffset;
        }

        /// <summary>
        /// A trip known only by its dates, duration and distance, with no events, route or scores.
        /// </summary>
        public MyDriveTrip(DateTime dateEnded, DateTime dateStarted, double duration, double distance)
            : this(dateEnded, dateStarted, duration, distance, null, null, null, null, 0, null, TripStatus.Complete, 0)
        {
        }

        public DateTime DateEnded { get; }

        public DateTime DateStarted { get; }

        public double Duration { get; }

        public double Distance { get; }

        /// <summary>
        /// Null when built through the short constructor; otherwise each core event type maps to
        /// its own list of events.
        /// </summary>
        public IDictionary<CoreEventType, IList<MyDriveEvent>> Events { get; }

        public IList<Point> Geometry { get; }

        public string Id { get; }

        public IList<Point> ReconstructedStartGeometry { get; }

        public double Score { get; }

        public MyDriveTripScores Scores { get; }

        public TripStatus Status { get; }

        public long TimeZoneOffset { get; }
    }
}
