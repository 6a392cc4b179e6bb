/*
 * Declares a factory for a sub-account details command that also takes a flag saying whether the
 * context is workplace.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IPlatformSubAccountDisplayDataCommandCreator
    {
        IAsyncCommand CreateDetailsCommand(SubAccount subAccount, bool isWorkplace);
    }
}
