using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// Defines the result of a retrieve policy service call.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PolicyRetrievalResult
    {
        /// <summary>
        /// Gets the product.
        /// </summary>
        /// <value>
        /// The product.
        /// </value>
        public Product Product { get; }

        /// <summary>
        /// Gets the messages.
        /// </summary>
        /// <value>
        /// The messages.
        /// </value>
        public IList<CustomerMessage> Messages { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicyRetrievalResult"/> class.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="messages">The customer messages.</param>
        public PolicyRetrievalResult(Product product, IList<CustomerMessage> messages)
        {
            // Product and messages are assigned unchanged, with no copy or null check. The
            // messages list is the caller's own instance, so any edits made to it afterwards are
            // visible through this result.
            Product = product;
            Messages = messages;
        }
    }
}
