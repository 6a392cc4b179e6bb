/*
 * Supplies the snapshot journey's advice step with an animation that plays once and a description
 * that SetUp picks by whether the product is a trust product.
 */
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotAdviceChildViewModel : BaseChildViewModel, ISnapshotAdviceChildViewModel
    {
        private const string AnimationFileName = "SnapshotAdviceAnimation.json";

        /// <summary>
        /// Each read builds a new animation view model, set to play once without repeating, so
        /// bindings that read it twice get separate instances.
        /// </summary>
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(animationJson: AnimationFileName, repeatAnimation: false);

        public string Description { get; private set; } = string.Empty;

        /// <summary>
        /// Trust products get different advice wording. Before SetUp, the description is empty.
        /// </summary>
        public void SetUp(bool isTrustProduct) => Description = isTrustProduct
            ? SnapshotStrings.AdviceDescriptionTrustText
            : SnapshotStrings.AdviceDescriptionText;
    }
}
