/*
 * Declares a parameterless eligibility check that returns true when the user is eligible.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionEligibilityCalculator
    {
        bool IsEligible();
    }
}
