/*
 * Fills a PensionProduct from its JSON object. The general product populator sets the shared
 * fields, then each pension field is read from the key named after its property. What a missing,
 * null or unreadable value becomes depends on the target type, so the defaults below differ field
 * by field.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class PensionProductPopulator : IProductPopulator<PensionProduct>
    {
        private readonly IProductPopulator<Product> _productPopulator;
        private readonly IJsonTokenConverter _jsonTokenConverter;

        public PensionProductPopulator(IProductPopulator<Product> productPopulator, IJsonTokenConverter jsonTokenConverter)
        {
            _productPopulator = productPopulator;
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(PensionProduct product, JObject jsonObject)
        {
            Throw.IfNull(product, nameof(product));
            Throw.IfNull(jsonObject, nameof(jsonObject));

            _productPopulator.Populate(product, jsonObject);

            // Non-nullable decimals default to 0, so a missing fund value reads the same as a real
            // zero.
            product.FormerProtectedRightsFundValue = _jsonTokenConverter.Convert<decimal>(jsonObject[nameof(PensionProduct.FormerProtectedRightsFundValue)]);
            product.NonProtectedRightsFundValue = _jsonTokenConverter.Convert<decimal>(jsonObject[nameof(PensionProduct.NonProtectedRightsFundValue)]);
            // FundValue is nullable and stays null when absent, unlike the decimal fields around
            // it.
            product.FundValue = _jsonTokenConverter.Convert<decimal?>(jsonObject[nameof(PensionProduct.FundValue)]);
            product.Payments = _jsonTokenConverter.Convert<IList<PensionPayment>>(jsonObject[nameof(PensionProduct.Payments)], new List<PensionPayment>());
            // The three nested objects default to null, while Payments above defaults to a new
            // empty list.
            product.TransferValueBreakdown = _jsonTokenConverter.Convert<PensionTransferValueBreakdown>(jsonObject[nameof(PensionProduct.TransferValueBreakdown)]);
            product.Funds = _jsonTokenConverter.Convert<PensionFunds>(jsonObject[nameof(PensionProduct.Funds)]);
            product.TimeSaving = _jsonTokenConverter.Convert<PensionTimeSaving>(jsonObject[nameof(PensionProduct.TimeSaving)]);
            product.FundValueDate = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(PensionProduct.FundValueDate)]);
            // HasFundValue passes false explicitly, which is also the default of bool.
            product.HasFundValue = _jsonTokenConverter.Convert(jsonObject[nameof(PensionProduct.HasFundValue)], false);
            // PensionProvider defaults to null, not an empty string.
            product.PensionProvider = _jsonTokenConverter.Convert<string>(jsonObject[nameof(PensionProduct.PensionProvider)]);
            // An enum value that is absent or cannot be read becomes the value with number 0.
            product.AdditionalInformationAvailability = _jsonTokenConverter.Convert<AdditionalInformationAvailability>(jsonObject[nameof(PensionProduct.AdditionalInformationAvailability)]);
            product.DrawdownFundValue = _jsonTokenConverter.Convert<decimal>(jsonObject[nameof(PensionProduct.DrawdownFundValue)]);
            product.AccumulationFundValue = _jsonTokenConverter.Convert<decimal>(jsonObject[nameof(PensionProduct.AccumulationFundValue)]);
            product.StartDate = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(PensionProduct.StartDate)]);
            // A missing retirement age reads as 0.
            product.RetirementAge = _jsonTokenConverter.Convert<int>(jsonObject[nameof(PensionProduct.RetirementAge)]);
            product.RetirementDateFormerProtectedRights = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(PensionProduct.RetirementDateFormerProtectedRights)]);
            product.RetirementDateNonProtectedRights = _jsonTokenConverter.Convert<DateTime?>(jsonObject[nameof(PensionProduct.RetirementDateNonProtectedRights)]);
        }
    }
}
