using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// Defines the result of a retrieve customer service call.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class CustomerRetrievalResult
    {
        /// <summary>
        /// Gets the customer retrieved.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public Bellalin.Mobile.Models.Customer.Customer Customer { get; }

        /// <summary>
        /// Gets the customer error status.
        /// </summary>
        public ErrorStatus? ErrorStatus { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerRetrievalResult"/> class.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="error">The error.</param>
        public CustomerRetrievalResult(Bellalin.Mobile.Models.Customer.Customer customer, ErrorStatus? error = null)
        {
            // Both values are stored as given, with no null checks. A null customer can stand
            // beside a set error, and the error defaults to null when only a customer is passed,
            // so callers test ErrorStatus before trusting Customer.
            Customer = customer;
            ErrorStatus = error;
        }
    }
}
