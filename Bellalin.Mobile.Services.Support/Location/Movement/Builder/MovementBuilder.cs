/*
 * Turns a raw GPS location into a Movement, filling in what the fix lacks from the previous
 * Movement. With no previous movement, the location's own fields are copied. With one, heading and
 * speed fall back to values computed from the two positions, and distance, duration, heading
 * change rate, linear and lateral acceleration and a stationary flag are then derived, each
 * feeding later steps. Angles are in degrees, distance is in metres from a haversine on a sphere
 * of radius EarthRadius, and rates are per second.
 */
using System;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Location;

namespace Bellalin.Mobile.Services.Support.Location.Movement.Builder
{
    public class MovementBuilder : IMovementBuilder
    {
        private const double PiInRadians = 180;
        /// <summary>
        /// Mean Earth radius in metres, so CalculateDistance returns metres.
        /// </summary>
        private const double EarthRadius  = 6.371E6;

        public Models.Location.Movement BuildMovement(Models.Location.Location location,
            Models.Location.Movement previousMovement = null) =>
            previousMovement == null
                ? BuildMovementFromLocation(location)
                : BuildMovementFromLocationAndPrevious(location, previousMovement);

        private Models.Location.Movement BuildMovementFromLocation(Models.Location.Location location)
        {
            return new Models.Location.Movement(location.Timestamp, location.Latitude, location.Longitude,
                location.Accuracy,
                location.Heading, location.Speed);
        }

        private Models.Location.Movement BuildMovementFromLocationAndPrevious(Models.Location.Location location,
            Models.Location.Movement previousMovement)
        {
            var timestamp = location.Timestamp;
            var latitude = location.Latitude;
            var longitude = location.Longitude;
            var accuracy = location.Accuracy;
            // A heading supplied by the fix wins; otherwise the bearing from the previous point is
            // used, so heading is never null here.
            var heading = location.Heading ?? CalculateHeading(location, previousMovement);
            var distance = CalculateDistance(location, previousMovement);
            var duration = CalculateDuration(location, previousMovement);
            // Speed likewise prefers the fix's value and otherwise uses distance over duration,
            // which can still come out null.
            var speed = location.Speed ?? CalculateSpeed(distance, duration);
            // Uses the previous movement's stored heading, which may itself be null when that
            // movement came from a fix without one.
            var headingChangeRate = CalculateHeadingChangeRate(heading, previousMovement.Heading, duration);
            var linearAcceleration = CalculateLinearAcceleration(speed, previousMovement.Speed, duration);
            var lateralAcceleration = CalculateLateralAcceleration(headingChangeRate, speed);
            var isStationary = DetermineIfStationary(previousMovement.Latitude, previousMovement.Longitude, latitude,
                longitude);

            return new Models.Location.Movement(timestamp, latitude, longitude, accuracy, heading, speed, distance, duration,
                headingChangeRate, linearAcceleration, lateralAcceleration, isStationary);
        }

        /// <summary>
        /// Initial bearing from the previous point to the current one, in degrees from -180 to 180
        /// as returned by Atan2; due north gives 0 and due east about 90.
        /// </summary>
        private double CalculateHeading(Models.Location.Location location,
            Models.Location.Movement previousMovement)
        {
            var previousLatitudeInRadians = ConvertDegreesToRadians(previousMovement.Latitude);
            var previousLongitudeInRadians = ConvertDegreesToRadians(previousMovement.Longitude);
            var latitudeInRadians = ConvertDegreesToRadians(location.Latitude);
            var longitudeInRadians = ConvertDegreesToRadians(location.Longitude);

            var deltaLongitude = longitudeInRadians - previousLongitudeInRadians;

            var y = Math.Sin(deltaLongitude) * Math.Cos(latitudeInRadians);
            var x = Math.Cos(previousLatitudeInRadians) * Math.Sin(latitudeInRadians) -
                    Math.Sin(previousLatitudeInRadians) * Math.Cos(latitudeInRadians) * Math.Cos(deltaLongitude);

            var headingInRadians = Math.Atan2(y, x);

            return ConvertRadiansToDegrees(headingInRadians);
        }

        /// <summary>
        /// Haversine distance in metres, or null when either point is at latitude and longitude 0
        /// within a 1e-10 tolerance, so a point at 0,0 yields no distance at all.
        /// </summary>
        private double? CalculateDistance(Models.Location.Location location,
            Models.Location.Movement previousMovement)
        {
            double? distance = null;

            var previousLatitudeInRadians = ConvertDegreesToRadians(previousMovement.Latitude);
            var previousLongitudeInRadians = ConvertDegreesToRadians(previousMovement.Longitude);
            var latitudeInRadians = ConvertDegreesToRadians(location.Latitude);
            var longitudeInRadians = ConvertDegreesToRadians(location.Longitude);

            if ((!previousLatitudeInRadians.AboutEqual(0, 0.0000000001) ||
                 !previousLongitudeInRadians.AboutEqual(0, 0.0000000001)) &&
                (!latitudeInRadians.AboutEqual(0, 0.0000000001) || !longitudeInRadians.AboutEqual(0, 0.0000000001)))
            {
                var dLat = (latitudeInRadians - previousLatitudeInRadians) / 2.0;
                var dLong = (longitudeInRadians - previousLongitudeInRadians) / 2.0;

                var a = Math.Pow(Math.Sin(dLat), 2.0) + Math.Pow(Math.Sin(dLong), 2) *
                        Math.Cos(previousLatitudeInRadians) *
                        Math.Cos(latitudeInRadians);

                // c is the central angle in radians, and multiplying by EarthRadius gives the arc
                // length; for example, 0.0001 rad is about 637 m.
                var c = 2.0 * Math.Asin(Math.Sqrt(a));

                distance = EarthRadius * c;
            }

            return distance;
        }

        /// <summary>
        /// Negative when the location's timestamp is earlier than the previous one; the callers
        /// below treat any non-positive duration as unusable.
        /// </summary>
        private TimeSpan CalculateDuration(Models.Location.Location location, Models.Location.Movement previousMovement)
        {
            return location.Timestamp.Subtract(previousMovement.Timestamp);
        }

        /// <summary>
        /// Metres per second, so 10 m over 2 s gives 5; null when distance is null or the duration
        /// is zero or negative.
        /// </summary>
        private double? CalculateSpeed(double? distance, TimeSpan duration)
        {
            double? speed = null;

            if (distance.HasValue)
            {
                speed = duration.TotalSeconds > 0
                    ? distance / duration.TotalSeconds
                    : null;
            }

            return speed;
        }

        /// <summary>
        /// Degrees per second; with no previous heading or a non-positive duration the rate is 0,
        /// not null.
        /// </summary>
        private double CalculateHeadingChangeRate(double currentHeading, double? previousHeading,
            TimeSpan duration)
        {
            var headingChange = previousHeading != null
                ? CalculateHeadingChange(currentHeading, previousHeading.Value)
                : 0;


            return duration.TotalSeconds > 0 ? headingChange / duration.TotalSeconds : 0;
        }

        private double CalculateHeadingChange(double currentHeading, double previousHeading)
        {
            // Wraps the difference into -180 to 180 so that crossing north takes the short way:
            // current 10 and previous 350 give (10 - 350 + 540) % 360 - 180 = 20, not -340.
            return ((currentHeading - previousHeading + 3*PiInRadians) % 360) - PiInRadians;
        }

        /// <summary>
        /// Change in speed per second; null unless both speeds exist and the duration is positive.
        /// </summary>
        private double? CalculateLinearAcceleration(double? currentSpeed, double? previousSpeed, TimeSpan duration)
        {
            double? linearAcceleration = null;

            if (currentSpeed.HasValue && previousSpeed.HasValue)
            {
                linearAcceleration = duration.TotalSeconds > 0
                    ? (currentSpeed.Value - previousSpeed.Value) / duration.TotalSeconds
                    : (double?)null;
            }

            return linearAcceleration;
        }

        /// <summary>
        /// Null only when speed is null; a zero heading change rate gives 0.
        /// </summary>
        private double? CalculateLateralAcceleration(double headingChangeRate, double? speed)
        {
            double? lateralAcceleration = null;

            if (speed.HasValue)
            {
                // Speed times the turn rate, converted from degrees to radians per second.
                lateralAcceleration = (headingChangeRate * speed.Value * 2 * Math.PI)/360;
            }

            return lateralAcceleration;
        }

        /// <summary>
        /// True when both coordinates match the previous ones within 1e-10 degrees, so even a tiny
        /// shift counts as moving.
        /// </summary>
        private bool DetermineIfStationary(double previousLatitude, double previousLongitude, double currentLatitude,
            double currentLongitude) =>
            previousLatitude.AboutEqual(currentLatitude, 0.0000000001)
            && previousLongitude.AboutEqual(currentLongitude, 0.0000000001);

        /// <summary>
        /// With PiInRadians at 180, these are the usual degree and radian conversions; for example,
        /// 90 degrees becomes π/2.
        /// </summary>
        private double ConvertDegreesToRadians(double degrees) => degrees * (Math.PI / PiInRadians);
        private double ConvertRadiansToDegrees(double radians) => radians * (PiInRadians / Math.PI);
    }
}
