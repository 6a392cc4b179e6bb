/*
 * Snapshot overview step: an animation and a header pair for pension duration and fund value, set
 * by SetUp.
 */
using Bellalin.Mobile.Presentation.Elements;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotOverviewChildViewModel
    {
        ElementAnimationViewModel ElementAnimationViewModel { get; }
        Tuple<string, string> PensionDurationAndFundValueHeader { get; }
        void SetUp();
    }
}
