/*
 * Declares a parameterless mapper that produces the display data for one proposition.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionDisplayDataMapper
    {
        PropositionDisplayData GetDisplayData();
    }
}
