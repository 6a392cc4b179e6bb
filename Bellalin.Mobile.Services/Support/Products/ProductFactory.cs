/*
 * Builds a product of one type from JSON. It creates an empty TProduct and hands it to the
 * injected populator, which fills it in place.
 */
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Support.Products.Populator;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products
{
    /// <summary>
    /// The new() constraint is what allows Create to build the instance itself, so populators only
    /// mutate and never construct.
    /// </summary>
    public sealed class ProductFactory<TProduct> : IProductFactory<TProduct> where TProduct : SynchronizedItem, new()
    {
        private readonly IProductPopulator<TProduct> _populator;

        public ProductFactory(IProductPopulator<TProduct> populator)
        {
            _populator = populator;
        }

        public TProduct Create(JObject jsonObject)
        {
            // Checked here so the product is never created for a null payload.
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            var product = new TProduct();
            _populator.Populate(product, jsonObject);

            return product;
        }
    }
}
