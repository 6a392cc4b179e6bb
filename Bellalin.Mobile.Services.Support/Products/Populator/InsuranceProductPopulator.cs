/*
 * Fills an InsuranceProduct from a JSON object in two stages: the injected base-product populator
 * sets the shared fields, then the start date, last date of cover and premium are read on top.
 * Every JSON value passes through the token converter first. Dates must then parse in the short
 * date format, and the premium's numeric frequency code is mapped by the payment frequency
 * converter. GetPremium takes both converters as parameters rather than using the fields, so it
 * needs no instance.
 */
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class InsuranceProductPopulator : IProductPopulator<InsuranceProduct>
    {
        /// <summary>
        /// Property names for the JObject indexer, which matches them case-sensitively, so the JSON
        /// must use exactly this casing.
        /// </summary>
        private const string JsonKeyStartDate = "StartDate";
        private const string JsonKeyLastDateOfCover = "LastDateOfCover";
        private const string JsonKeyPremium = "Premium"; 
        private const string JsonKeyPremiumValue = "Value";
        private const string JsonKeyPremiumFrequency = "PaymentFrequency";
        private const string JsonKeyPremiumNextInstallment = "NextInstalment";

        /// <summary>
        /// Fills the fields shared with every Product, and is called before any insurance field is
        /// read.
        /// </summary>
        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;
        private readonly IPaymentFrequencyConverter _paymentConverter;

        public InsuranceProductPopulator(
            IProductPopulator<Product> productPopulator,
            IJsonTokenConverter jsonTokenConverter,
            IPaymentFrequencyConverter paymentConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
            _paymentConverter = paymentConverter;
        }

        public void Populate(InsuranceProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            // Dates are set only when they parse in the short date format; otherwise the earlier
            // value stays.
            var startDate = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyStartDate]);
            if (DateTimeValueConverter.TryConvertToDate(startDate, DateTimeValueConverterStrings.ShortDateFormatString, out var convertedStartDate))
            {
                product.StartDate = convertedStartDate;
            }
            var lastDateOfCover = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyLastDateOfCover]);
            if (DateTimeValueConverter.TryConvertToDate(lastDateOfCover, DateTimeValueConverterStrings.ShortDateFormatString, out var convertedLastDateOfCover))
            {
                product.LastDateOfCover = convertedLastDateOfCover;
            }
            // Unlike the dates, Premium is assigned unconditionally, so a missing or non-object
            // premium token replaces any earlier premium with null.
            product.Premium = GetPremium(jsonObject[JsonKeyPremium], _jsonTokenConverter, _paymentConverter);
        }

        internal static RegularPremium GetPremium(JToken premiumToken, IJsonTokenConverter jsonTokenConverter, IPaymentFrequencyConverter paymentConverter)
        {
            RegularPremium premium = null;
            // A premium that is missing or not an object leaves the premium null.
            if (premiumToken?.Type == JTokenType.Object)
            {
               // Value and NextInstalment are converted straight to decimals. The frequency
               // arrives as an integer code and becomes a payment frequency only through the
               // payment converter.
               premium = new RegularPremium
                {
                    Value = jsonTokenConverter.Convert<decimal>(premiumToken[JsonKeyPremiumValue]),
                    PaymentFrequency = paymentConverter.GetPaymentFrequency(jsonTokenConverter.Convert<int>(premiumToken[JsonKeyPremiumFrequency])),
                    NextInstallment = jsonTokenConverter.Convert<decimal?>(premiumToken[JsonKeyPremiumNextInstallment]),
                };
            }
            return premium;
        }
    }
}
