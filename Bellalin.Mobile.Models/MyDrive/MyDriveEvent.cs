/*
 * Immutable detail of one driving event: its date, severity, duration, latitude and longitude,
 * speed, average speed, speed limit and a list of points.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveEvent
    {
        /// <summary>
        /// Speed, average speed and speed limit are all doubles passed by position, so their order
        /// must match the parameter list; the points list is stored by reference, not copied.
        /// </summary>
        public MyDriveEvent(double averageSpeed, DateTime date, int duration, double latitude, double longitude, IList<Point> points, EventSeverity severity, double speed, double speedLimit)
        {
            AverageSpeed = averageSpeed;
            Date = date;
            Duration = duration;
            Latitude = latitude;
            Longitude = longitude;
            Points = points;
            Severity = severity;
            Speed = speed;
            SpeedLimit = speedLimit;
        }

        public double AverageSpeed { get; }

        public DateTime Date { get; }

        public int Duration { get; }

        public double Latitude { get; }

        public double Longitude { get; }

        public IList<Point> Points { get; }

        public EventSeverity Severity { get; }

        public double Speed { get; }

        public double SpeedLimit { get; }
    }
}
