/*
 * Holds a score, its status, and whether showing it should animate. Animation is off unless
 * requested, and none of the three values can change afterwards.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementRoundelViewModel : ElementViewModel
    {
        public ElementRoundelViewModel(ScoreStatus status, int score, bool shouldAnimate = false)
        {
            Status = status;
            Score = score;
            ShouldAnimate = shouldAnimate;
        }

        public ScoreStatus Status { get; }
        public int Score { get; }
        public bool ShouldAnimate { get; }
    }
}
