/*
 * Immutable pairing of one GroupAccount with a list of Product items, both stored as given by the
 * constructor.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class GroupAccountRetrievalSuccessEvent
    {
        public GroupAccount GroupAccount { get; }
        /// <summary>
        /// The list is kept by reference and stays mutable through IList.
        /// </summary>
        public IList<Product> Products { get; }

        public GroupAccountRetrievalSuccessEvent(GroupAccount groupAccount, IList<Product> products)
        {
            GroupAccount = groupAccount;
            Products = products;
        }
    }
}
