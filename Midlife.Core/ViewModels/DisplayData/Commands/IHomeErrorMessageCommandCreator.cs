/*
 * Declares a parameterless creator that returns the async command for the home error message.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IHomeErrorMessageCommandCreator
    {
        IAsyncCommand CreateErrorCommand();
    }
}
