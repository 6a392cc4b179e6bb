/*
 * Creates a SynchronizedItem-derived object from JSON; the type parameter is covariant.
 */
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products
{
    public interface IProductFactory<out TProduct>
        where TProduct : SynchronizedItem, new()
    {
        TProduct Create(JObject jsonObject);
    }
}
