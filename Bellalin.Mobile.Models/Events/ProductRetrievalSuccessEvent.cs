/*
 * Carries the Product that was retrieved, which the constructor assigns once and which stays
 * read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class ProductRetrievalSuccessEvent
    {
        public Product Product { get; }

        public ProductRetrievalSuccessEvent(Product product)
        {
            Product = product;
        }
    }
}
