/*
 * Pairs the platform Account whose retrieval failed with an ErrorStatus for that failure. Both are
 * set together in the constructor and are read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class PlatformAccountRetrievalFailedEvent
    {
        public Account Account { get; }

        public ErrorStatus Status { get; }

        public PlatformAccountRetrievalFailedEvent(Account account, ErrorStatus status)
        {
            Account = account;
            Status = status;
        }
    }
}
