/*
 * Declares a factory that returns the eligibility calculator for a given proposition type.
 */
using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionEligibilityCalculatorFactory
    {
        IPropositionEligibilityCalculator GetPropositionEligibilityCalculator(PropositionType propositionType);
    }
}
