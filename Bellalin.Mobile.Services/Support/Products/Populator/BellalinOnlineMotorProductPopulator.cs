/*
 * Fills a Bellalin Online motor product from JSON. The shared Product populator runs first. The
 * vehicle list is then deserialised, and the dates, premium, frequency, renewal flags and MyDrive
 * data are read through IJsonTokenConverter. Every date uses the short date format, both in the
 * vehicle deserialiser settings and in TryParseDate. A date that is missing or does not parse
 * leaves the product's existing value in place instead of clearing it.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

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
        private const string JsonKeyIsInRenewal = "IsInRenewal";
        private const string JsonKeyFutureChangeDate = "FutureChangeDate";
        private const string JsonKeyCanAcquireMyDriveScoreBeforeRenewal = "CanAcquireMyDriveScoreBeforeRenewal";
        private const string JsonKeyMyDriveMileageCutoff = "MyDriveMileageCutoff";

        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public BellalinOnlineMotorProductPopulator(IProductPopulator<Product> productPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(BellalinOnlineMotorProduct product, JObject jsonObject)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            // The same short date format as TryParseDate, so dates inside vehicle entries parse
            // the same way as the product-level dates.
            var settings = new JsonSerializerSettings() { DateFormatString = DateTimeValueConverterStrings.ShortDateFormatString };
            // The Vehicles key must be present. Its token is turned back into JSON text and
            // deserialised as a whole list.
            product.Vehicles = JsonConvert.DeserializeObject<IList<BellalinOnlineVehicle>>(jsonObject[JsonKeyVehicles].ToString(), settings);

            // The date is assigned only when parsing succeeds, so an absent or malformed StartDate
            // keeps whatever value the product already held.
            if (TryParseDate(jsonObject[JsonKeyStartDate], out DateTime? startDate))
            {
                product.StartDate = startDate;
            }

            // RenewalDate, AutomaticRenewal and IsInRenewal are assigned through
            // BellalinOnlineStatableProduct.
            if (TryParseDate(jsonObject[JsonKeyRenewalDate], out DateTime? renewalDate))
            {
                ((BellalinOnlineStatableProduct)product).RenewalDate = renewalDate;
            }

            if (TryParseDate(jsonObject[JsonKeyFutureChangeDate], out DateTime? futureChangeDate))
            {
                product.FutureChangeDate = futureChangeDate;
            }

            // Falls back to 0m for the premium and false for the flags below, so these fields get
            // a concrete value even when their keys are absent.
            product.TotalAnnualPremium = _jsonTokenConverter.Convert(jsonObject[JsonKeyTotalAnnualPremium], 0m);
            product.PaymentFrequency = _jsonTokenConverter.Convert<string>(jsonObject[JsonKeyPaymentFrequency]);
            ((BellalinOnlineStatableProduct)product).AutomaticRenewal = _jsonTokenConverter.Convert(jsonObject[JsonKeyAutomaticRenewal], false);
            ((BellalinOnlineStatableProduct)product).IsInRenewal = _jsonTokenConverter.Convert(jsonObject[JsonKeyIsInRenewal], false);

            // A new MyDriveProduct is created on every call, replacing any earlier instance, and
            // it must exist before the cutoff below is set on it.
            product.MyDriveProduct = new MyDriveProduct { CanAcquireMyDriveScoreBeforeRenewal = _jsonTokenConverter.Convert(jsonObject[JsonKeyCanAcquireMyDriveScoreBeforeRenewal], false) };

            // The cutoff property takes a non-nullable value, so Value is unwrapped. When the date
            // is missing or unparseable, the cutoff keeps the new object's default.
            if (TryParseDate(jsonObject[JsonKeyMyDriveMileageCutoff], out DateTime? myDriveMileageCutoff) && myDriveMileageCutoff.HasValue)
            {
                product.MyDriveProduct.MyDriveMileageCutoff = myDriveMileageCutoff.Value;
            }
        }

        /// <summary>
        /// Reads the token as a string and parses it with the short date format. On success it
        /// returns true with the date; otherwise it returns false with a null date.
        /// </summary>
        private bool TryParseDate(JToken token, out DateTime? dateTime)
        {
            // The out value is set up front so it is assigned on the failure path too.
            dateTime = null;

            bool success = false;

            string dateString = _jsonTokenConverter.Convert<string>(token);
            if (DateTimeValueConverter.TryConvertToDate(dateString, DateTimeValueConverterStrings.ShortDateFormatString, out DateTime convertedDate))
            {
                dateTime = convertedDate;
                success = true;
            }

            return success;
        }
    }
}
