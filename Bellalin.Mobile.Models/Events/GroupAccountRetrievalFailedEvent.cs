/*
 * Immutable holder for a single group account number string set by the constructor; it keeps no
 * other state.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class GroupAccountRetrievalFailedEvent
    {
        public string GroupAccountNumber { get; }

        public GroupAccountRetrievalFailedEvent(string groupAccountNumber)
        {
            GroupAccountNumber = groupAccountNumber;
        }
    }
}
