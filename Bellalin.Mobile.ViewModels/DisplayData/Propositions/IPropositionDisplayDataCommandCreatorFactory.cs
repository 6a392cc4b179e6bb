/*
 * Declares a factory that selects the proposition command creator according to the proposition
 * type.
 */
using Bellalin.Mobile.Models.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionDisplayDataCommandCreatorFactory
    {
        IPropositionDisplayDataCommandCreator GetPropositionDisplayDataCommandCreator(PropositionType propositionType);
    }
}
