/*
 * Declares a factory that creates a deep link command for a policy number.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IWebNavigationCommandCreator
    {
        IAsyncCommand CreatePolicyDeepLinkCommand(string policyNumber);
    }
}
