/*
 * Fills a ProtectionProduct in two steps: the InsuranceProduct populator runs first on the same
 * JSON, then the protection-only fields are read, each keyed by its property name.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class ProtectionProductPopulator : IProductPopulator<ProtectionProduct>
    {
        /// <summary>
        /// Receives the ProtectionProduct as an InsuranceProduct, so the shared insurance fields
        /// are set before the ones assigned in Populate.
        /// </summary>
        private readonly IProductPopulator<InsuranceProduct> _insuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public ProtectionProductPopulator(IProductPopulator<InsuranceProduct> insuranceProductPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _insuranceProductPopulator = insuranceProductPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(ProtectionProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            // Runs first, so any base value for a property assigned below is overwritten.
            _insuranceProductPopulator.Populate(product, jsonObject);

            // SumAssured and EndDate are read as nullable types with no fallback. The enums and
            // IsUnderTrust instead pass a fallback to the converter: Unknown, or false.
            product.SumAssured = _jsonTokenConverter.Convert<decimal?>(jsonObject[nameof(ProtectionProduct.SumAssured)]);
            product.CoverType = _jsonTokenConverter.Convert(jsonObject[nameof(ProtectionProduct.CoverType)], ProtectionCoverType.Unknown);
            product.IndexationChangeBasis = _jsonTokenConverter.Convert(jsonObject[nameof(ProtectionProduct.IndexationChangeBasis)], IndexationChangeBasis.Unknown);
            product.ProtectionType = _jsonTokenConverter.Convert(jsonObject[nameof(ProtectionProduct.ProtectionType)], ProtectionType.Unknown);
            product.EndDate = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(ProtectionProduct.EndDate)]);
            product.IsUnderTrust = _jsonTokenConverter.Convert(jsonObject[nameof(ProtectionProduct.IsUnderTrust)], false);
        }
    }
}
