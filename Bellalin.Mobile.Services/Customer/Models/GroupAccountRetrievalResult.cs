using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The GroupAccount retrieval result.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class GroupAccountRetrievalResult
    {
        /// <summary>
        /// Gets the group account.
        /// </summary>
        /// <value>
        /// The group account.
        /// </value>
        public GroupAccount Account { get; }

        /// <summary>
        /// Gets the associated products.
        /// </summary>
        /// <value>
        /// The products.
        /// </value>
        public IList<Product> Products { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupAccountRetrievalResult"/> class.
        /// </summary>
        /// <param name="account">The group account.</param>
        /// <param name="products">The associated products.</param>
        public GroupAccountRetrievalResult(GroupAccount account, IList<Product> products)
        {
            // The account and product list are kept as passed in, with no copy and no null check.
            // The list reference is shared with the caller, so later changes to that list show
            // through Products.
            Account = account;
            Products = products;
        }
    }
}
