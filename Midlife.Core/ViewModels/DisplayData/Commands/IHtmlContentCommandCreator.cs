/*
 * Declares two command creators: the open-URL command takes a string argument, and the other takes
 * none.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IHtmlContentCommandCreator
    {
        IAsyncCommand<string> CreateOpenUrlCommand();

        IAsyncCommand CreateEmailUnavailableCommand();
    }
}
