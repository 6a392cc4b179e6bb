/*
 * Fills an existing item from JSON; contravariance lets a base-type populator serve derived types.
 */
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public interface IProductPopulator<in TProduct>
        where TProduct : SynchronizedItem
    {
        void Populate(TProduct product, JObject jsonObject);
    }
}
