/*
 * Carries the Account identified as a workplace platform account, which the constructor assigns
 * once.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class WorkplacePlatformAccountIdentifiedEvent
    {
        public Account Account { get;}
        public WorkplacePlatformAccountIdentifiedEvent(Account account) => Account = account;
    }
}
