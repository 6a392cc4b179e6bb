/*
 * Snapshot retirement age step: an animation and a current retirement age header pair, filled by
 * SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotRetirementAgeChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        Tuple<string, string> CurrentRetirementAgeHeader { get; }

        void SetUp();
    }
}
