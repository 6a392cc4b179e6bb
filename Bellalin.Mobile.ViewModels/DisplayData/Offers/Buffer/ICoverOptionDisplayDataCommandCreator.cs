/*
 * Declares a factory that creates a string-parameterised command for each buffer user action;
 * coverOptionTitle defaults to null.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers.Buffer
{
    public interface ICoverOptionDisplayDataCommandCreator
    {
        IAsyncCommand<string> GetUserActionCommand(BufferUserAction userAction, string coverOptionTitle = null);
    }
}
