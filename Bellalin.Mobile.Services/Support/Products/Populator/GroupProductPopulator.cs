/*
 * Fills a GroupProduct from JSON. It runs the shared Product populator, reads valuation, account
 * number and system id through the token converter, and maps the status text to a GroupStatus.
 */
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;
using static Bellalin.Mobile.Application.Support.Extensions.StringExtensions;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class GroupProductPopulator : IProductPopulator<GroupProduct>
    {
        private const string JsonKeyValuation = "Valuation";
        private const string JsonKeyGroupAccountNumber = "AccountNumber";
        private const string JsonKeySystemId = "SystemId";
        private const string JsonKeyStatus = "Status";
        /// <summary>
        /// The JSON key is spelled PersonalisedAccountName, unlike the property it feeds, so keep
        /// the spelling when renaming.
        /// </summary>
        private const string JsonKeyPersonalizedAccountName = "PersonalisedAccountName";

        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public GroupProductPopulator(IProductPopulator<Product> productPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(GroupProduct product, JObject jsonObject)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            product.Valuation = _jsonTokenConverter.Convert<decimal?>(jsonObject[JsonKeyValuation]);
            product.AccountNumber = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyGroupAccountNumber]);
            product.SystemId = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeySystemId]);
            // Read with the token's own ToString rather than the converter. An absent key gives
            // null through the null-conditional.
            product.PersonalizedAccountName = jsonObject[JsonKeyPersonalizedAccountName]?.ToString();

            // A missing Status key maps to GroupStatus.None directly. Text that is present is
            // passed to ConvertToEnum with None as its fallback argument.
            string status = jsonObject[JsonKeyStatus]?.ToString();
            product.Status = status == null ? GroupStatus.None : status.ConvertToEnum(GroupStatus.None);
        }
    }
}
