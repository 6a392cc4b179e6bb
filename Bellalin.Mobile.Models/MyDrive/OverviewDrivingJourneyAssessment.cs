/*
 * Mutable bundle of a DrivingAssessment from the Behaviors namespace, a days-completed count
 * stored as a double, and a CompletionState.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Behaviors.MyDrive.Data;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class OverviewDrivingJourneyAssessment
    {
        public DrivingAssessment DrivingAssessment { get; set; }
        public double TotalDaysCompleted { get; set; }
        public CompletionState CompletionState { get; set; }
    }
}
