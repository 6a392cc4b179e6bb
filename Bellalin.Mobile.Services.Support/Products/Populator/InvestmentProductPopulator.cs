/*
 * Fills an InvestmentProduct from a JSON object. The injected base Product populator sets the
 * shared fields first, and then three investment fields are read through the token converter: a
 * flag saying whether a fund value applies, the fund value itself, and the surrender value.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class InvestmentProductPopulator : IProductPopulator<InvestmentProduct>
    {
        private const string JsonKeyHasFundValue = "HasFundValue";
        private const string JsonKeyFundValue = "FundValue";
        private const string JsonKeySurrenderValue = "SurrenderValue";

        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public InvestmentProductPopulator(
            IProductPopulator<Product> productPopulator,
            IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(InvestmentProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            product.HasFundValue = _jsonTokenConverter.Convert<bool>(jsonObject[JsonKeyHasFundValue]);
            // FundValue is read as a nullable decimal while SurrenderValue is a plain decimal, so
            // only the fund value can be left without a value.
            product.FundValue = _jsonTokenConverter.Convert<decimal?>(jsonObject[JsonKeyFundValue]);
            product.SurrenderValue = _jsonTokenConverter.Convert<decimal>(jsonObject[JsonKeySurrenderValue]);
        }
    }
}
