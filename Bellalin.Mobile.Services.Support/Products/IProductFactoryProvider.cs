/*
 * Hands out the JSON factory for a requested Product subtype that has a parameterless constructor.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Support.Products
{
    public interface IProductFactoryProvider
    {
        IProductFactory<TProduct> GetFactory<TProduct>() where TProduct : Product, new();
    }
}
