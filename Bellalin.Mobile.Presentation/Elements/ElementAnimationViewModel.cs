/*
 * Carries animation JSON text and a repeat flag; RepeatAnimation defaults to false, so callers
 * that omit it get a non-repeating animation.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementAnimationViewModel
    {
        public string AnimationJson { get; }
        public bool RepeatAnimation { get; }

        public ElementAnimationViewModel(string animationJson, bool repeatAnimation = false)
        {
            AnimationJson = animationJson;
            RepeatAnimation = repeatAnimation;
        }
    }
}
