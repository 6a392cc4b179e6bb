/*
 * Carries a settable snapshot step type as event data.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    [ExcludeFromCodeCoverage]
    public class SnapshotStepEventArgs : EventArgs
    {
        public SnapshotStepType StepType { get; set; }
    }
}
