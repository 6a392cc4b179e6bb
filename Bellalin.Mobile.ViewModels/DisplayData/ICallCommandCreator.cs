/*
 * Declares creators of async commands: one for a phone number and policy number, and two that take
 * no arguments.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface ICallCommandCreator
    {
        IAsyncCommand CreateCallCommand(PhoneNumber phoneNumber, string policyNumber);
        IAsyncCommand CreateCallGroupAccountDetailCommand();
        IAsyncCommand CreateCallMyMoneyAccountCommand();
    }
}
