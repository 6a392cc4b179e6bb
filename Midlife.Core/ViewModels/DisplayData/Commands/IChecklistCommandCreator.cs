/*
 * Declares a creator that returns a parameterless see-all async command from an analytics tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IChecklistCommandCreator
    {
        IAsyncCommand CreateSeeAllCommand(string analyticsTag);
    }
}
