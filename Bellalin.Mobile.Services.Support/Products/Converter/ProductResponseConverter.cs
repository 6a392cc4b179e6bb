/*
 * Converts a product JSON object into a typed Product according to its ProductType string. A
 * lookup table built once in the constructor maps each known type name to a builder. Most builders
 * fetch the factory for a product class from the provider, a few inspect extra fields first, and
 * one deserializes the object directly. Unknown or missing types fall back to the factory for the
 * base Product.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Services.Support.Products.Populator;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Converter
{
    public class ProductResponseConverter : IProductResponseConverter
    {
        private const string JsonKeyProductType = "ProductType";
        private const string JsonKeyProductSubType = "ProductSubType";
        private const string JsonKeyBellalinOnlineMotor = "IsBellalinOnlineMotorProduct";

        /// <summary>
        /// Keys use the default string comparer, so ProductType must match exactly, case included;
        /// "motor" falls back to a base Product.
        /// </summary>
        private IDictionary<string, Func<JObject, Product>> _productTypeToProduct;

        private readonly IProductFactoryProvider _productFactoryProvider;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public ProductResponseConverter(IProductFactoryProvider productFactoryProvider,
            IJsonTokenConverter jsonTokenConverter)
        {
            _productFactoryProvider = productFactoryProvider;
            _jsonTokenConverter = jsonTokenConverter;

            CreateProductTypeToProductMapping();
        }

        public Product Convert(JObject jsonObject)
        {
            Throw.IfNull(jsonObject, nameof(jsonObject));

            var productType = _jsonTokenConverter.Convert(jsonObject[JsonKeyProductType], string.Empty);

            // A null ProductType becomes an empty key, which is not in the table, so it also
            // reaches the base Product factory.
            return _productTypeToProduct.ContainsKey(productType ?? string.Empty) ? 
                _productTypeToProduct[productType](jsonObject) : _productFactoryProvider.GetFactory<Product>().Create(jsonObject);
        }

        protected T GetProduct<T>(JObject jsonObject)
            where T : Product, new() => _productFactoryProvider.GetFactory<T>().Create(jsonObject);

        /// <summary>
        /// SIPP products whose ProductSubType is MyMoney, in any letter case under the current
        /// culture, become MyMoneyProduct; any other subtype becomes GroupProduct.
        /// </summary>
        private Product GetSippProduct(JObject jsonObject)
        {
            var productSubType = _jsonTokenConverter.Convert(jsonObject[JsonKeyProductSubType], string.Empty);

            return string.Equals(productSubType, "MyMoney", StringComparison.CurrentCultureIgnoreCase)
                ? GetProduct<MyMoneyProduct>(jsonObject)
                : GetProduct<GroupProduct>(jsonObject);
        }

        /// <summary>
        /// The IsBellalinOnlineMotorProduct flag selects the online motor class, which is marked as
        /// not synchronized after creation; otherwise the result is a plain MotorProduct.
        /// </summary>
        private Product GetMotorProduct(JObject jsonObject)
        {
            var isBellalinOnline = _jsonTokenConverter.Convert(jsonObject[JsonKeyBellalinOnlineMotor], false);

            if (isBellalinOnline)
            {
                var product = GetProduct<BellalinOnlineMotorProduct>(jsonObject);
                product.IsSynchronized = false;

                return product;
            }

            return GetProduct<MotorProduct>(jsonObject);
        }

        /// <summary>
        /// Bypasses the factory provider and builds the product by Json.NET's default
        /// deserialization of the whole object.
        /// </summary>
        private Product GetBPAnnuityProduct(JObject jsonObject)
        {
            return JsonConvert.DeserializeObject<BulkPurchaseAnnuityProduct>(jsonObject.ToString());
        }

        /// <summary>
        /// Several type names share one class; for example, Pension, SubPension, IncomeDrawdown and
        /// FLPension all give PensionProduct. Supporting a new type means adding an entry here.
        /// </summary>
        private void CreateProductTypeToProductMapping() => _productTypeToProduct =
            new Dictionary<string, Func<JObject, Product>>
            {
                ["Annuity"] = GetProduct<AnnuityProduct>,
                ["Home"] = GetProduct<HomeProduct>,
                ["IncomeDrawdown"] = GetProduct<PensionProduct>,
                ["InvestmentBond"] = GetProduct<InvestmentProduct>,
                ["Motor"] = GetMotorProduct,
                ["Pension"] = GetProduct<PensionProduct>,
                ["SubPension"] = GetProduct<PensionProduct>,
                ["Protection"] = GetProduct<ProtectionProduct>,
                ["LifeProtection"] = GetProduct<ProtectionProduct>,
                ["HealthcareProtection"] = GetProduct<ProtectionProduct>,
                ["Travel"] = GetProduct<TravelProduct>,
                ["HomeRepair"] = GetProduct<ResponseProduct>,
                ["GeneralInvestmentAccount"] = GetProduct<GroupProduct>,
                ["Investment Account"] = GetProduct<GroupProduct>,
                ["SIPP"] = GetSippProduct,
                ["StocksAndSharesISA"] = GetProduct<GroupProduct>,
                ["FLPension"] = GetProduct<PensionProduct>,
                ["PrivateMedicalInsurance"] = GetProduct<PrivateHealthInsuranceProduct>,
                ["CorporateMedicalInsurance"] = GetProduct<PrivateHealthInsuranceProduct>,
                ["BPAnnuity"] = GetBPAnnuityProduct
            };
    }
}
