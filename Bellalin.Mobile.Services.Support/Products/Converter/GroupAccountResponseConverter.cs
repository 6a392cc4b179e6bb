/*
 * Turns one group-account JSON object into a pair made of a GroupAccount and the products it
 * holds. Scalar fields are read directly from the object's keys. The "Products" array is
 * deserialized separately, each element is passed to the injected product converter, and the
 * converted products' policy numbers are copied onto the account. The host system decides the
 * account type: a NorravoGroupAccount with a parsed status, or a plain GroupAccount.
 */
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Support.Products.Converter
{
    public class GroupAccountResponseConverter : IGroupAccountResponseConverter
    {
        private const string JsonKeyAccountNumber = "AccountNumber";
        private const string JsonKeyAccountType = "AccountType";
        private const string JsonKeyDisplayName = "DisplayName";
        private const string JsonKeyValuation = "Valuation";
        private const string JsonKeyHostSystem = "HostSystem";
        private const string JsonKeyIsLoaded = "IsLoaded";
        private const string JsonKeyGroupAccountStatus = "Status";
        /// <summary>
        /// This value contains a space and is compared as text, so ParseGroupStatus checks for it
        /// only after the enum conversion gives None.
        /// </summary>
        private const string GroupAccountStatusPendingCompliance = "pending compliance";
        private const string NorravoHostSystemName = "Norravo";
 
        private class ProductsJson
        {
            [DataMember]
            public IList<JObject> Products { get; set; }
        }

        private readonly IProductResponseConverter _productResponseConverter;

        public GroupAccountResponseConverter(IProductResponseConverter productResponseConverter)
        {
            _productResponseConverter = productResponseConverter;
        }

        public KeyValuePair<GroupAccount, IList<Product>> Convert(JObject jsonObject)
        {
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));
            // The whole object is serialized and deserialized again only to reach the "Products"
            // array. When that key is missing, Products stays null, which is why the check below
            // uses IsNotNullOrEmpty.
            var productsJson = JsonConvert.DeserializeObject<ProductsJson>(jsonObject.ToString());

            var accountNumber = jsonObject[JsonKeyAccountNumber]?.ToString();

            var accountTypeString = jsonObject[JsonKeyAccountType]?.ToString();
            // GroupAccountType.None is passed as the fallback for a missing or unrecognised
            // account type.
            var accountType = accountTypeString.ConvertToEnum(GroupAccountType.None);

            var displayName = jsonObject[JsonKeyDisplayName]?.ToString();

            var valuation = jsonObject[JsonKeyValuation]?.ToObject<decimal?>();

            var hostSystem = jsonObject[JsonKeyHostSystem]?.ToString();
            var isLoaded = jsonObject[JsonKeyIsLoaded]?.ToObject<bool?>();

            var groupAccountStatus = ParseGroupStatus(jsonObject[JsonKeyGroupAccountStatus]?.ToString());

            // Only an explicit true marks the account as synchronized. Both a missing value and
            // false give false.
            var isSyncronized = isLoaded != null && (bool)isLoaded;

            var products = new List<Product>();
            var policyNumbers = new List<string>();

            if (productsJson.Products.IsNotNullOrEmpty())
            {
                products.AddRange(productsJson.Products.Select(_productResponseConverter.Convert));
                // One policy number is added per converted product, in product order, including
                // any null numbers.
                policyNumbers.AddRange(products.Select(p => p.PolicyNumber));
            }

            GroupAccount groupAccount;
            // Exact, case-sensitive match; only the Norravo account type carries Status, so other
            // accounts keep their default status.
            if (hostSystem == NorravoHostSystemName)
            {                
                groupAccount = new NorravoGroupAccount
                {
                    AccountNumber = accountNumber,
                    AccountType = accountType,
                    DisplayName = displayName,
                    PolicyNumbers = policyNumbers,
                    Valuation = valuation,
                    HostSystem = hostSystem,
                    IsSynchronized = isSyncronized,
                    Status = groupAccountStatus
                };
            }
            else
            {
                groupAccount = new GroupAccount
                {
                    AccountNumber = accountNumber,
                    AccountType = accountType,
                    DisplayName = displayName,
                    PolicyNumbers = policyNumbers,
                    Valuation = valuation,
                    HostSystem = hostSystem,
                    IsSynchronized = isSyncronized
                };

            }

            // The key is the account and the value is its products. The list is empty, not null,
            // when the JSON has no products.
            return new KeyValuePair<GroupAccount, IList<Product>>(groupAccount, products);
        }

        /// <summary>
        /// Tries the enum conversion first. If that gives None, the text is compared to "pending
        /// compliance" using the current culture and ignoring case. For example, "Pending
        /// Compliance" maps to Compliance, while null or any other unmatched text stays None.
        /// </summary>
        private GroupStatus ParseGroupStatus(string statusString)
        {
            
            var status = statusString.ConvertToEnum(GroupStatus.None);
            if (status == GroupStatus.None)
            {
                status = string.Equals(statusString, GroupAccountStatusPendingCompliance, System.StringComparison.CurrentCultureIgnoreCase)
                    ? GroupStatus.Compliance
                    : GroupStatus.None;                    
            }

            return status;
        }
    }
}
