/*
 * Declares three creators, each returning an async command that takes a string argument when it is
 * executed.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IMoreCommandCreator
    {
        IAsyncCommand<string> CreateTermsAndConditionsCommand();

        IAsyncCommand<string> CreateRateTheAppCommand();

        IAsyncCommand<string> CreateShareTheAppCommand();
    }
}
