/*
 * Immutable position sample: a timestamp, latitude and longitude that are always present, plus
 * four optional readings that stay null when not supplied.
 */
using System.Diagnostics.CodeAnalysis;
using System;

namespace Bellalin.Mobile.Models.Location
{
    [ExcludeFromCodeCoverage]
    public class Location
    {
        public DateTimeOffset Timestamp { get; }
        public double Latitude { get; }
        public double Longitude { get; }
        public double? Altitude { get; }
        public double? Accuracy { get; }
        public double? Heading { get; }
        public double? Speed { get; }

        /// <summary>
        /// Only timestamp, latitude and longitude are required; altitude, accuracy, heading and
        /// speed default to null, and no value is range-checked.
        /// </summary>
        public Location(DateTimeOffset timestamp, double latitude, double longitude,
            double? altitude = null, double? accuracy = null, double? heading = null, double? speed = null)
        {
            Timestamp = timestamp;
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            Accuracy = accuracy;
            Heading = heading;
            Speed = speed;
        }
    }
}
