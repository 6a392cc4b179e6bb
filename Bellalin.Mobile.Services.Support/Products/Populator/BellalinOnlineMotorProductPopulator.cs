/*
 * Fills a BellalinOnlineMotorProduct from a JSON object. The injected base Product populator
 * handles the shared fields first, and then the motor-specific keys are read. The vehicle list is
 * deserialized directly with Json.NET. The three dates go through TryParseDate, which uses the
 * same short date format string as the vehicle deserializer settings. The premium, frequency and
 * flags are read through the token converter. The converter instance is shared between Populate
 * and TryParseDate.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class BellalinOnlineMotorProductPopulator : IProductPopulator<BellalinOnlineMotorProduct>
    {
        private const string JsonKeyVehicles = "Vehicles";
        private const string JsonKeyStartDate = "StartDate";
        private const string JsonKeyRenewalDate = "RenewalDate";
        private const string JsonKeyTotalAnnualPremium = "TotalAnnualPremium";
        private const string JsonKeyPaymentFrequency = "PaymentFrequency";
        private const string JsonKeyAutomaticRenewal = "AutomaticRenewal";
        private const string JsonKeyFutureChangeDate = "FutureChangeDate";
        private const string JsonKeyCanAcquireMyDriveScoreBeforeRenewal = "CanAcquireMyDriveScoreBeforeRenewal";

        private readonly IProductPopulator<Models.Products.Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public BellalinOnlineMotorProductPopulator(
            IProductPopulator<Models.Products.Product> productPopulator,
            IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(BellalinOnlineMotorProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            var settings = new JsonSerializerSettings { DateFormatString = DateTimeValueConverterStrings.ShortDateFormatString };
            // The Vehicles key must be present, because the JObject indexer returns null for a
            // missing key and calling ToString on it would throw. The sub-tree is turned back into
            // JSON text so that the settings' DateFormatString applies to date strings inside each
            // vehicle entry.
            product.Vehicles = JsonConvert.DeserializeObject<IList<BellalinOnlineVehicle>>(jsonObject[JsonKeyVehicles].ToString(), settings);

            // Each date is assigned only on a successful parse. A missing or malformed date leaves
            // the product's existing value, from the base populator or the type's default,
            // untouched rather than setting it to null.
            if (TryParseDate(jsonObject[JsonKeyStartDate], out var startDate))
            {
                product.StartDate = startDate;
            }

            if (TryParseDate(jsonObject[JsonKeyRenewalDate], out var renewalDate))
            {
                product.RenewalDate = renewalDate;
            }

            if (TryParseDate(jsonObject[JsonKeyFutureChangeDate], out var futureChangeDate))
            {
                product.FutureChangeDate = futureChangeDate;
            }

            product.TotalAnnualPremium = _jsonTokenConverter.Convert<decimal>(jsonObject[JsonKeyTotalAnnualPremium]);
            product.PaymentFrequency = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyPaymentFrequency]);
            product.AutomaticRenewal = _jsonTokenConverter.Convert<bool>(jsonObject[JsonKeyAutomaticRenewal]);
            product.CanAcquireMyDriveScoreBeforeRenewal = _jsonTokenConverter.Convert<bool>(jsonObject[JsonKeyCanAcquireMyDriveScoreBeforeRenewal]);
        }

        /// <summary>
        /// Reads the token as a string and tries to parse it with the short date format. It returns
        /// true with the parsed date on success; otherwise it returns false with dateTime set to
        /// null. The caller ignores the out value when the result is false.
        /// </summary>
        private bool TryParseDate(JToken token, out DateTime? dateTime)
        {
            dateTime = null;
            var isParsed = false;

            var dateString = _jsonTokenConverter.Convert<string>(token);
            if (DateTimeValueConverter.TryConvertToDate(dateString, DateTimeValueConverterStrings.ShortDateFormatString, out var convertedDate))
            {
                dateTime = convertedDate;
                isParsed = true;
            }

            return isParsed;
        }
    }
}
