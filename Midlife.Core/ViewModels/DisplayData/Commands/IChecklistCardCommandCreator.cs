/*
 * Declares a creator that builds an async command from checklist and step ids, a source view model
 * name and an analytics tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IChecklistCardCommandCreator
    {
        IAsyncCommand CreateFindOutMoreCommand(string checklistId, string stepId, string journeySourceViewModel, string analyticsTag);
    }
}
