/*
 * Snapshot advice step exposing a description and an animation, set up with a trust-product flag.
 */
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public interface ISnapshotAdviceChildViewModel
    {
        string Description { get; }
        ElementAnimationViewModel ElementAnimationViewModel { get; }

        void SetUp(bool isTrustProduct);
    }
}
