/*
 * Carries the Product identified as a workplace product, which the constructor assigns once.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class WorkplaceProductIdentifiedEvent
    {
        public Product Product { get;}
        public WorkplaceProductIdentifiedEvent(Product product) => Product = product;
    }
}
