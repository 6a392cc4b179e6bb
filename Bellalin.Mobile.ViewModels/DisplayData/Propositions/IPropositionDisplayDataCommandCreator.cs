/*
 * Declares a parameterless factory for the onward journey command of a proposition.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionDisplayDataCommandCreator
    {
        IAsyncCommand CreatePropositionOnwardJourneyCommand();
    }
}
