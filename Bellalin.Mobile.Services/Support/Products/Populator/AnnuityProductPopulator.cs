/*
 * Fills an AnnuityProduct from JSON. The shared Product populator sets the common fields first,
 * then the annual payment is read as a nullable decimal.
 */
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class AnnuityProductPopulator : IProductPopulator<AnnuityProduct>
    {
        private const string JsonKeyAnnualPayment = "AnnualPayment";

        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public AnnuityProductPopulator(IProductPopulator<Product> productPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(AnnuityProduct product, JObject jsonObject)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            // Both arguments are null-checked before this call, so a bad argument throws before
            // anything on the product changes.
            _productPopulator.Populate(product, jsonObject);

            // The indexer returns null when the AnnualPayment key is absent, and that null token
            // is handed straight to the converter.
            product.AnnualPayment = _jsonTokenConverter.Convert<decimal?>(jsonObject[JsonKeyAnnualPayment]);
        }
    }
}
