/*
 * Immutable named frame range within an animation, given as a key with start and end frame
 * numbers; the constructor does not check that the start comes before the end.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Models.Animation
{
    [ExcludeFromCodeCoverage]
    public sealed class AnimationSection
    {
        public string Key { get; }
        public int StartFrame { get; }
        public int EndFrame { get; }

        public AnimationSection(string key, int startFrame, int endFrame)
        {
            Key = key;
            StartFrame = startFrame;
            EndFrame = endFrame;
        }
    }
}
