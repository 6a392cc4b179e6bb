/*
 * Immutable latitude and longitude pair with value equality, so two Point instances holding the
 * same coordinates compare equal and hash alike.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class Point
    {
        public double Latitude { get; }
        public double Longitude { get; }

        public Point(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public override bool Equals(object obj)
        {
            // Uses double.Equals, so two NaN coordinates count as equal here, unlike with the ==
            // operator.
            return obj is Point other && Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
        }

        public override int GetHashCode()
        {
            // Combines both coordinates, so points that are equal also produce the same hash.
            return HashCode.Combine(Latitude, Longitude);
        }
    }
}
