/*
 * Declares a creator that turns one checklist step action into a parameterless async command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IChecklistStepCommandCreator
    {
        IAsyncCommand CreateActionCommand(ChecklistStepAction stepAction);
    }
}
