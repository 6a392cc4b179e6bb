/*
 * Declares a creator that returns a parameterless intro async command from an analytics tag.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public interface IMotIntroCommandCreator
    {
        IAsyncCommand CreateIntroCommand(string analyticsTag);
    }
}
