/*
 * Converts distances to miles, treating the input as metres.
 */
using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Repositories.Models.Extensions
{
    public static class JourneyExtensions
    {
        /// <summary>
        /// Miles per metre. For example, 1609.344 multiplied by this gives about 1.0 mile.
        /// </summary>
        private const double MetresToMilesCoefficient = 0.000621371192;

        public static double GetDistanceInMiles(this Journey journey) => journey.Distance * MetresToMilesCoefficient;

        public static double GetDistanceInMiles(this double distance) => distance * MetresToMilesCoefficient;
    }
}
