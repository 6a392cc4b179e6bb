/*
 * Declares a creator that returns a continue async command from an analytics tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IQuizIntroCommandCreator
    {
        IAsyncCommand CreateContinueCommand(string analyticsTag);
    }
}
