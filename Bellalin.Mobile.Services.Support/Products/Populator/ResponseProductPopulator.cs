/*
 * Fills a ResponseProduct by first running the renewable-insurance populator for the shared
 * fields, then reading cover type and excess through the token converter.
 */
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class ResponseProductPopulator : IProductPopulator<ResponseProduct>
    {
        private const string JsonKeyCoverType = "CoverType";
        private const string JsonKeyExcess = "Excess";

        private readonly IProductPopulator<RenewableInsuranceProduct> _renewableInsuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public ResponseProductPopulator(IProductPopulator<RenewableInsuranceProduct> renewableInsuranceProductPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _renewableInsuranceProductPopulator = renewableInsuranceProductPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(ResponseProduct product, JObject jsonObject)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));
            
            // Base fields are filled first. The two keys below then set only the fields specific
            // to ResponseProduct.
            _renewableInsuranceProductPopulator.Populate(product, jsonObject);

            product.CoverType = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyCoverType]);
            // Excess is converted to a nullable decimal, so the product can hold no value instead
            // of a number.
            product.Excess = _jsonTokenConverter.Convert<decimal?>(jsonObject[JsonKeyExcess]);
        }
    }
}
