/*
 * Pairs a retrieved customer with an error status; GetCustomer leaves Customer null unless
 * ErrorStatus is None.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer;

namespace Bellalin.Mobile.Behaviors.Customer
{
    [ExcludeFromCodeCoverage]
    public sealed class CustomerResult
    {
        public Models.Customer.Customer Customer { get; set; }
        public ErrorStatus ErrorStatus { get; set; }
    }
}
