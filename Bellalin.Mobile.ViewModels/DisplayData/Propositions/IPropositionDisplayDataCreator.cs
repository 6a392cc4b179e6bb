/*
 * Declares a creator that produces proposition display data for a given proposition type.
 */
using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionDisplayDataCreator
    {
        PropositionDisplayData CreatePropositionDisplayData(PropositionType propositionType);
    }
}
