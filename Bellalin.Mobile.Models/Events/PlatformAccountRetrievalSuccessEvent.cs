/*
 * Carries the Account that was retrieved, which the constructor sets once and which stays
 * read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PlatformAccountRetrievalSuccessEvent
    {
        public Account AccountRetrieved { get; }

        public PlatformAccountRetrievalSuccessEvent(Account accountRetrieved) => AccountRetrieved = accountRetrieved;
    }
}
