/*
 * Immutable holder for one customer object, set by the constructor without checks.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerRetrievalSuccessEvent
    {
        /// <summary>
        /// The qualified name picks the Customer class inside the Customer namespace.
        /// </summary>
        public Customer.Customer Customer { get; }

        public CustomerRetrievalSuccessEvent(Customer.Customer customer)
        {
            Customer = customer;
        }
    }
}
