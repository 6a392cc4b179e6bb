using System;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// True when the two values differ by no more than tolerance.
        /// </summary>
        public static bool AboutEqual(this double value, double other, double tolerance) => Math.Abs(value - other) <= tolerance;
    }
}
