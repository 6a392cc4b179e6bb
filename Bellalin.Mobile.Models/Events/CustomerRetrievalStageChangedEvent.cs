/*
 * Immutable holder for a single CustomerRetrievalStage value; each instance records exactly one
 * stage, so reporting several stages takes several instances.
 */
using Bellalin.Mobile.Models.Customer;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerRetrievalStageChangedEvent
    {
        public CustomerRetrievalStage CustomerRetrievalStage { get; }

        public CustomerRetrievalStageChangedEvent(CustomerRetrievalStage customerRetrievalStage)
        {
            CustomerRetrievalStage = customerRetrievalStage;
        }
    }
}
