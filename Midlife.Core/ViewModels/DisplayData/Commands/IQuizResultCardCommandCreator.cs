/*
 * Declares two creators, each taking an analytics tag and returning a parameterless async command.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IQuizResultCardCommandCreator
    {
        IAsyncCommand CreateViewResultsCommand(string analyticsTag);

        IAsyncCommand CreateRetakeQuizCommand(string analyticsTag);
    }
}
