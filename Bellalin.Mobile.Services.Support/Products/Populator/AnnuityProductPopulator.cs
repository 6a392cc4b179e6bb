/*
 * Fills an AnnuityProduct from a JSON object in two steps. The injected base Product populator
 * sets the shared fields first, and then the AnnualPayment key is read through the token converter
 * as a nullable decimal, so the payment can be left without a value.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class AnnuityProductPopulator : IProductPopulator<AnnuityProduct>
    {
        private const string JsonKeyAnnualPayment = "AnnualPayment";

        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public AnnuityProductPopulator(
            IProductPopulator<Product> productPopulator,
            IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(AnnuityProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            // Both arguments are checked before this call, so the base populator never sees a null
            // product or JSON object.
            _productPopulator.Populate(product, jsonObject);

            product.AnnualPayment = _jsonTokenConverter.Convert<decimal?>(jsonObject[JsonKeyAnnualPayment]);
        }
    }
}
