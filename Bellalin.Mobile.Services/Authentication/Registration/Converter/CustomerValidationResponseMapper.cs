/*
 * Turns a customer-validation reply into a ServiceResult by looking its Message text up in a fixed
 * table of known phrases. Only InvalidDetails, InvalidPostcode or Unknown can come out of this
 * mapper; Valid is set by SelfRegistrationService.ValidateCustomer on a 200 reply instead.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Authentication.Models;

namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    public class CustomerValidationResponseMapper : IRestServiceResponseMapper<CustomerValidationResponse, CustomerValidationResult>
    {
        private const string InvalidDetailsMessage = "invalid details";
        private const string InvalidPostcodeMessage = "invalid postcode";
        /// <summary>
        /// Keys must stay lowercase, because the lookup lowercases the incoming text first, so a
        /// key with a capital letter could never match. Nothing trims the text, so "invalid details
        /// " with a trailing space yields Unknown.
        /// </summary>
        private static readonly IDictionary<string, CustomerValidationStatus> MessageStatusMappings = new Dictionary<string, CustomerValidationStatus>
        {
            {InvalidDetailsMessage, CustomerValidationStatus.InvalidDetails},
            {InvalidPostcodeMessage, CustomerValidationStatus.InvalidPostcode},
        };
        public ServiceResult<CustomerValidationResult> Map(CustomerValidationResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // ToLower means "Invalid Postcode" also matches. A null Message is read as empty, and
            // unmatched text becomes Unknown.
            if (!MessageStatusMappings.TryGetValue((response.Message ?? string.Empty).ToLower(), out CustomerValidationStatus status))
            {
                status = CustomerValidationStatus.Unknown;
            }

            var operationResult = new CustomerValidationResult(status);
            return new ServiceResult<CustomerValidationResult>(operationResult);
        }
    }
}
