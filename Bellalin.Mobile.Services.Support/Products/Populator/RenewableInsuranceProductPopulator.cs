/*
 * Fills a RenewableInsuranceProduct: the InsuranceProduct populator runs first on the same JSON,
 * then the renewal fields are read by property name. RenewalPremium alone goes through the static
 * InsuranceProductPopulator.GetPremium, which is given both converters.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class RenewableInsuranceProductPopulator : IProductPopulator<RenewableInsuranceProduct>
    {
        private readonly IProductPopulator<InsuranceProduct> _insuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;
        /// <summary>
        /// In this class it is used only to pass to GetPremium when reading RenewalPremium.
        /// </summary>
        private readonly IPaymentFrequencyConverter _paymentConverter;

        public RenewableInsuranceProductPopulator(
            IProductPopulator<InsuranceProduct> insuranceProductPopulator,
            IJsonTokenConverter jsonTokenConverter,
            IPaymentFrequencyConverter paymentConverter)
        {
            _insuranceProductPopulator = insuranceProductPopulator;
            _jsonTokenConverter = jsonTokenConverter;
            _paymentConverter = paymentConverter;
        }

        public void Populate(RenewableInsuranceProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            // Shared insurance fields are set first; any base value for a property assigned below
            // is overwritten.
            _insuranceProductPopulator.Populate(product, jsonObject);

            product.RenewalDate = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(RenewableInsuranceProduct.RenewalDate)]);
            // Read the same way as the current premium.
            product.RenewalPremium = InsuranceProductPopulator.GetPremium(jsonObject[nameof(RenewableInsuranceProduct.RenewalPremium)], _jsonTokenConverter, _paymentConverter);
            // Tier passes Tier.Unknown as the fallback, like the enums in the other populators.
            product.Tier = _jsonTokenConverter.Convert(jsonObject[nameof(RenewableInsuranceProduct.Tier)], Tier.Unknown);
            product.SubscriptionNumber = _jsonTokenConverter.Convert<string>(jsonObject[nameof(RenewableInsuranceProduct.SubscriptionNumber)]);
            product.Renewal = _jsonTokenConverter.Convert<Renewal>(jsonObject[nameof(RenewableInsuranceProduct.Renewal)]);
            // Read as bool? with no fallback passed, unlike IsUnderTrust in
            // ProtectionProductPopulator, so the property can hold no answer as well as true or
            // false.
            product.AutoRenewalOptIn = _jsonTokenConverter.Convert<bool?>(jsonObject[nameof(RenewableInsuranceProduct.AutoRenewalOptIn)]);
        }
    }
}
