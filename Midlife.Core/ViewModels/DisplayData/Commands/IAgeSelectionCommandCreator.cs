/*
 * Declares a creator that returns an async command for the onward journey from a single action
 * tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IAgeSelectionCommandCreator
    {
        IAsyncCommand CreateOnwardJourneyCommand(string actionTag);
    }
}
