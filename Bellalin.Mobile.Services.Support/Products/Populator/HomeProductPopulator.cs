/*
 * Fills a HomeProduct from a JSON object. The injected StatableInsuranceProduct populator sets the
 * inherited fields first, and then the home-specific parts are built. These are the product-level
 * cover type, the risk address, a tenure term, and two lists mapped item by item: covers and
 * add-ons. Each cover in turn holds nested lists of cover add-ons (each with specified items) and
 * excesses. Every nested mapper reads its fields through the same token converter. The
 * product-level cover type arrives as a zero-based integer, while each cover's type arrives as a
 * name string, so GetCoverType has one overload for each form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class HomeProductPopulator : IProductPopulator<HomeProduct>
    {
        private const string JsonKeyCoverType = "CoverType";
        private const string JsonKeyRiskAddress = "RiskAddress";
        private const string JsonKeyAddressLineOne = "Address1";
        private const string JsonKeyAddressLineTwo = "Address2";
        private const string JsonKeyAddressLineThree = "Address3";
        private const string JsonKeyAddressLineFour = "Address4";
        private const string JsonKeyTown = "Town";
        private const string JsonKeyCounty = "County";
        private const string JsonKeyCity = "City";
        private const string JsonKeyCountry = "Country";
        private const string JsonKeyPostcode = "Postcode";
        private const string JsonKeyCovers = "Covers";
        private const string JsonKeyCoveredAmount = "CoveredAmount";
        private const string JsonKeyPremiumAmount = "PremiumAmount";
        private const string JsonKeyPremiumTaxAmount = "PremiumTaxAmount";
        private const string JsonKeyNcdCoverType = "NcdCoverType";
        private const string JsonKeyNcdYearType = "HomeNcdYearType";
        private const string JsonKeyCoverAddOn = "CoverAddOn";
        private const string JsonKeyHomeAddOnType = "HomeAddOnType";
        private const string JsonKeyInsurancePremiumTax = "Ipt";
        private const string JsonKeySpecifiedItems = "SpecifiedItems";
        private const string JsonKeyDescription = "Description";
        private const string JsonKeyLeavesProperty = "LeavesProperty";
        private const string JsonKeyExcess = "Excess";
        private const string JsonKeyHomeExcessType = "HomeExcessType";
        private const string JsonKeyExcessAmount = "ExcessAmount";
        private const string JsonKeyAddOns = "AddOns";
        private const string JsonKeyInsuredAmount = "InsuredAmount";
        private const string JsonValueCoverTypeBuildings = "Buildings";
        private const string JsonValueCoverTypeContents = "Contents";
        private const string JsonKeyTenureTerm = "TenureTerm";

        /// <summary>
        /// Maps cover type names to enum values for the string overload of GetCoverType. The
        /// default Dictionary comparer is ordinal and case-sensitive, so "buildings" would not
        /// match.
        /// </summary>
        private static readonly IDictionary<string, HomeCoverType> HomeCoverTypes = new Dictionary<string, HomeCoverType>
        {
            { JsonValueCoverTypeBuildings, HomeCoverType.Buildings },
            { JsonValueCoverTypeContents, HomeCoverType.Contents }
        };

        private readonly IProductPopulator<StatableInsuranceProduct> _statableInsuranceProductPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public HomeProductPopulator(
            IProductPopulator<StatableInsuranceProduct> statableInsuranceProductPopulator,
            IJsonTokenConverter jsonTokenConverter)
        {
            _statableInsuranceProductPopulator = statableInsuranceProductPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(HomeProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _statableInsuranceProductPopulator.Populate(product, jsonObject);

            // Passes -1 as the converter's second argument. Tracing -1 through GetCoverType gives
            // value 0, which yields either (HomeCoverType)0 or default(HomeCoverType); both are
            // the enum's zero value.
            product.CoverType = GetCoverType(_jsonTokenConverter.Convert<int>(jsonObject[JsonKeyCoverType], -1));
            product.RiskAddress = GetAddress(jsonObject[JsonKeyRiskAddress]);
            // Covers and AddOns are built by the ToList extension from the named key, the expected
            // token type and a mapper. The mappers index into their token directly, so they rely
            // on receiving object tokens.
            product.Covers = jsonObject.ToList(JsonKeyCovers, JTokenType.Object, GetCover);
            product.AddOns = jsonObject.ToList(JsonKeyAddOns, JTokenType.Object, GetHomeAddOn);
            product.TenureTerm = _jsonTokenConverter.Convert<int>(jsonObject[JsonKeyTenureTerm]);
        }

        /// <summary>
        /// Server returns enum starting from 0, need to parse it as server is wrong
        /// </summary>
        /// <param name="serverCoverType">Server Cover Type value</param>
        /// <returns>HomeCoverType</returns>
        private HomeCoverType GetCoverType(int serverCoverType)
        {
            // Shifts the zero-based server value up by one. For example, a server value of 0
            // becomes 1 and is cast to (HomeCoverType)1 if that value is defined; a value that is
            // out of range after the shift falls back to default(HomeCoverType).
            var value = serverCoverType + 1;
            return Enum.IsDefined(typeof(HomeCoverType), value)
                ? (HomeCoverType)value
                : default(HomeCoverType);
        }

        /// <summary>
        /// Resolves a cover type name through the HomeCoverTypes table. A null name or an unlisted
        /// name, such as a differently cased "contents", yields default(HomeCoverType).
        /// </summary>
        private HomeCoverType GetCoverType(string serverCoverType)
        {
            return serverCoverType != null && HomeCoverTypes.TryGetValue(serverCoverType, out var returnValue) 
                ? returnValue
                : default(HomeCoverType);
        }

        /// <summary>
        /// Returns null unless the token exists and is a JSON object. A string, array or missing
        /// RiskAddress leaves the product without an address instead of throwing. Each of the nine
        /// address fields is read independently.
        /// </summary>
        private Address GetAddress(JToken token)
        {
            Address address = null;
            if (token?.Type == JTokenType.Object)
            {
                address = new Address
                {
                    AddressLine1 = _jsonTokenConverter.Convert<string>(token[JsonKeyAddressLineOne]),
                    AddressLine2 = _jsonTokenConverter.Convert<string>(token[JsonKeyAddressLineTwo]),
                    AddressLine3 = _jsonTokenConverter.Convert<string>(token[JsonKeyAddressLineThree]),
                    AddressLine4 = _jsonTokenConverter.Convert<string>(token[JsonKeyAddressLineFour]),
                    Town = _jsonTokenConverter.Convert<string>(token[JsonKeyTown]),
                    County = _jsonTokenConverter.Convert<string>(token[JsonKeyCounty]),
                    City = _jsonTokenConverter.Convert<string>(token[JsonKeyCity]),
                    Country = _jsonTokenConverter.Convert<string>(token[JsonKeyCountry]),
                    Postcode = _jsonTokenConverter.Convert<string>(token[JsonKeyPostcode]),
                };
            }
            return address;
        }

        /// <summary>
        /// Builds one cover. CoverType here is a name string resolved by the string overload,
        /// unlike the integer at product level. The CoverAddOn and Excess keys each feed a nested
        /// list built the same way as the product-level lists.
        /// </summary>
        private HomeCover GetCover(JToken token) => new HomeCover
        {
            CoverType = GetCoverType(_jsonTokenConverter.Convert<string>(token[JsonKeyCoverType])),
            CoveredAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyCoveredAmount]),
            PremiumAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyPremiumAmount]),
            PremiumTaxAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyPremiumTaxAmount]),
            NcdCoverType = _jsonTokenConverter.Convert<string>(token[JsonKeyNcdCoverType]),
            NcdYearType = _jsonTokenConverter.Convert<string>(token[JsonKeyNcdYearType]),
            CoverAddOn = token.ToList(JsonKeyCoverAddOn, JTokenType.Object, GetHomeCoverAddOn),
            Excesses = token.ToList(JsonKeyExcess, JTokenType.Object, GetExcess),
        };

        /// <summary>
        /// The cover add-on takes its Description from the HomeAddOnType key, and its tax from the
        /// "Ipt" key rather than PremiumTaxAmount as HomeAddOn uses.
        /// </summary>
        private HomeCoverAddOn GetHomeCoverAddOn(JToken token) => new HomeCoverAddOn
        {
            Description = _jsonTokenConverter.Convert<string>(token[JsonKeyHomeAddOnType]),
            PremiumAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyPremiumAmount]),
            InsurancePremiumTax = _jsonTokenConverter.Convert<decimal>(token[JsonKeyInsurancePremiumTax]),
            CoveredAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyCoveredAmount]),
            SpecifiedItems = token.ToList(JsonKeySpecifiedItems, JTokenType.Object, GetSpecifiedItem),
        };

        private SpecifiedItem GetSpecifiedItem(JToken token) => new SpecifiedItem
        {
            Description = _jsonTokenConverter.Convert<string>(token[JsonKeyDescription]),
            LeavesProperty = _jsonTokenConverter.Convert<bool>(token[JsonKeyLeavesProperty]),
            InsuredAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyInsuredAmount]),
        };

        /// <summary>
        /// An excess takes its Description from the HomeExcessType key and its Amount from
        /// ExcessAmount.
        /// </summary>
        private Excess GetExcess(JToken token) => new Excess
        {
            Description = _jsonTokenConverter.Convert<string>(token[JsonKeyHomeExcessType]),
            Amount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyExcessAmount])
        };

        /// <summary>
        /// A product-level add-on shares the HomeAddOnType and PremiumAmount keys with
        /// HomeCoverAddOn, but it has no covered amount and no specified items.
        /// </summary>
        private HomeAddOn GetHomeAddOn(JToken token) => new HomeAddOn
        {
            Description = _jsonTokenConverter.Convert<string>(token[JsonKeyHomeAddOnType]),
            PremiumAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyPremiumAmount]),
            PremiumTaxAmount = _jsonTokenConverter.Convert<decimal>(token[JsonKeyPremiumTaxAmount]),
        };
    }
}
