/*
 * Generic factory that creates a new TProduct with its parameterless constructor and hands it to
 * the injected populator for that type. Populators for subtypes can chain to base populators, so a
 * single Create call fills the whole product.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Support.Products.Populator;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products
{
    public sealed class ProductFactory<TProduct> : IProductFactory<TProduct>
        where TProduct : SynchronizedItem, new()
    {
        private readonly IProductPopulator<TProduct> _populator;

        public ProductFactory(IProductPopulator<TProduct> populator)
        {
            _populator = populator;
        }

        public TProduct Create(JObject jsonObject)
        {
            Throw.IfNull(jsonObject, nameof(jsonObject));

            var product = new TProduct();
            _populator.Populate(product, jsonObject);

            return product;
        }
    }
}
