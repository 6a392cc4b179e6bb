/*
 * Fills a PrivateHealthInsuranceProduct from its JSON object. The general product populator sets
 * the shared fields, then the member number, dependants, underwriting type, limits and documents
 * reference are read from keys named after their properties.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class PrivateHealthInsuranceProductPopulator : IProductPopulator<PrivateHealthInsuranceProduct>
    {
        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public PrivateHealthInsuranceProductPopulator(IProductPopulator<Product> productPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(PrivateHealthInsuranceProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            product.MemberNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(PrivateHealthInsuranceProduct.MemberNumber)]);
            // No type argument is given, so T is inferred from the default as List<Dependant>. The
            // JSON is read as that list, and a missing or unreadable one gives a new empty list.
            product.Dependants = _jsonTokenConverter.Convert(jsonObject[nameof(PrivateHealthInsuranceProduct.Dependants)], new List<Dependant>());
            // A missing or unreadable underwriting type becomes the enum value numbered 0.
            product.UnderwritingType = _jsonTokenConverter.Convert<UnderwritingType>(jsonObject[nameof(PrivateHealthInsuranceProduct.UnderwritingType)]);
            product.Limits = _jsonTokenConverter.Convert(jsonObject[nameof(PrivateHealthInsuranceProduct.Limits)], new List<Limit>());
            product.DocumentsReference = _jsonTokenConverter.Convert<string>(jsonObject[nameof(PrivateHealthInsuranceProduct.DocumentsReference)]);
        }
    }
}
