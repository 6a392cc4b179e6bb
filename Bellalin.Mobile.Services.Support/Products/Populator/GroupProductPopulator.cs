/*
 * Fills a GroupProduct from a JSON object after the injected base Product populator has set the
 * shared fields. The valuation is read as a nullable decimal, and the account and system
 * identifiers are read as strings through the token converter. Status text is mapped onto
 * GroupStatus, with Unknown as the fallback.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class GroupProductPopulator : IProductPopulator<GroupProduct>
    {
        private const string JsonKeyValuation = "Valuation";
        private const string JsonKeyGroupAccountNumber = "AccountNumber";
        private const string JsonKeySystemId = "SystemId";
        private const string JsonKeyStatus = "Status";
        private const string JsonKeyPersonalizedAccountName = "PersonalisedAccountName";

        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public GroupProductPopulator(
            IProductPopulator<Product> productPopulator,
            IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(GroupProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            product.Valuation = _jsonTokenConverter.Convert<decimal?>(jsonObject[JsonKeyValuation]);

            product.AccountNumber = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyGroupAccountNumber]);
            product.SystemId = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeySystemId]);
            // This bypasses the converter and reads the raw token text; a missing key yields null.
            // The JSON key uses the spelling "Personalised", which differs from the property name.
            product.PersonalizedAccountName = jsonObject[JsonKeyPersonalizedAccountName]?.ToString();

            // A missing Status key gives null, which maps straight to Unknown. Any other text is
            // handed to ConvertToEnum with Unknown as its fallback value.
            var statusText = jsonObject[JsonKeyStatus]?.ToString();
            product.Status = statusText != null
                ? statusText.ConvertToEnum(GroupStatus.Unknown)
                : GroupStatus.Unknown;
        }
    }
}
