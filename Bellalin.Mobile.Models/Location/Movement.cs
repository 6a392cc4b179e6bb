/*
 * Immutable movement sample: a timestamp and coordinates plus nine nullable measurements, among
 * them distance, duration, heading change rate, two accelerations and a stationary flag.
 */
using System;

namespace Bellalin.Mobile.Models.Location
{
    public class Movement
    {
        public DateTimeOffset Timestamp { get; }
        public double Latitude { get; }
        public double Longitude { get; }
        /// <summary>
        /// Each nullable property is null when the constructor got no value for it, so readers must
        /// tell a missing reading apart from zero.
        /// </summary>
        public double? Accuracy { get; }
        public double? Heading { get; }
        public double? Speed { get; }
        public double? Distance { get; }
        public TimeSpan? Duration { get; }
        public double? HeadingChangeRate { get; }
        public double? LinearAcceleration { get; }
        public double? LateralAcceleration { get; }
        /// <summary>
        /// As a nullable bool this has three states: true, false, or null for unknown.
        /// </summary>
        public bool? IsStationary { get; }

        /// <summary>
        /// Only timestamp, latitude and longitude are required; the nine optional parameters
        /// default to null, so callers can set any subset by name, and nothing is validated.
        /// </summary>
        public Movement(
            DateTimeOffset timestamp,
            double latitude,
            double longitude,
            double? accuracy = null,
            double? heading = null,
            double? speed = null,
            double? distance = null,
            TimeSpan? duration = null,
            double? headingChangeRate = null,
            double? linearAcceleration = null,
            double? lateralAcceleration = null,
            bool? isStationary = null)
        {
            Timestamp = timestamp;
            Latitude = latitude;
            Longitude = longitude;
            Accuracy = accuracy;
            Heading = heading;
            Speed = speed;
            Distance = distance;
            Duration = duration;
            HeadingChangeRate = headingChangeRate;
            LinearAcceleration = linearAcceleration;
            LateralAcceleration = lateralAcceleration;
            IsStationary = isStationary;
        }
    }
}
