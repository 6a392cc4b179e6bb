/*
 * Immutable holder for one ErrorStatus value from the Customer models namespace, set by the
 * constructor and read through a get-only property.
 */
using Bellalin.Mobile.Models.Customer;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerRetrievalErrorEvent
    {
        public ErrorStatus ErrorStatus { get; }

        public CustomerRetrievalErrorEvent(ErrorStatus errorStatus)
        {
            ErrorStatus = errorStatus;
        }
    }
}
