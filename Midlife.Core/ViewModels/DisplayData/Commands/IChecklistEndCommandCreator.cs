/*
 * Declares two async command getters, one taking only an action tag and one also taking the
 * journey source view model name.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IChecklistEndCommandCreator
    {
        IAsyncCommand GetOnwardJourneyCommand(string actionTag);

        IAsyncCommand GetFinishCommand(string actionTag, string journeySourceViewModel);
    }
}
