/*
 * Declares a delete-account success child view model whose SetUp receives continue and exit
 * commands, and which exposes a continue action and an exit command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Support
{
    public interface IDeleteAccountSuccessChildViewModel
    {
        ElementActionViewModel ContinueActionViewModel { get; }
        IAsyncCommand ExitCommand { get; }

        void SetUp(IAsyncCommand continueCommand, IAsyncCommand exitCommand);
    }
}
