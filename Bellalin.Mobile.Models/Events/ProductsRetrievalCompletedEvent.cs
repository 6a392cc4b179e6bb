/*
 * Collects products split into sync successes and sync failures. Both lists start empty rather
 * than null and stay settable, so they can be added to or replaced.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ProductsRetrievalCompletedEvent
    {
        public IList<Product> SyncSuccessPolicies { get; set; } = new List<Product>();

        public IList<Product> SyncFailurePolicies { get; set; } = new List<Product>();
    }
}
