/*
 * Mutable pair of an assessment start date and a distance, both settable after construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class DrivingAssessment
    {
        public DateTime StartDate { get; set; }

        public double Distance { get; set; }
    }
}
