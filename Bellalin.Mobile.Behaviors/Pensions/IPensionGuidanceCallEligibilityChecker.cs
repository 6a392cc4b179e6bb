/*
 * Exposes guidance call eligibility as a single read-only bool.
 */
namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface IPensionGuidanceCallEligibilityChecker
    {
        bool EligibleForGuidanceCall { get; }
    }
}
