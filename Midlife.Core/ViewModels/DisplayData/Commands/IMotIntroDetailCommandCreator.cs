/*
 * Declares a creator that returns a start-quiz async command from an analytics tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IMotIntroDetailCommandCreator
    {
        IAsyncCommand CreateStartQuizCommand(string analyticsTag);
    }
}
