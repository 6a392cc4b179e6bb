using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Authentication.Models;

namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    /// <summary>
    /// Maps customer-validation error messages to statuses by exact match, ignoring case.
    /// </summary>
    public class CustomerValidationResponseMapper : IRestServiceResponseMapper<CustomerValidationResponse, CustomerValidationResult>
    {
        private const string InvalidDetailsMessage = "invalid details";
        private const string InvalidPostcodeMessage = "invalid postcode";
        private static readonly IDictionary<string, CustomerValidationStatus> MessageStatusMappings = new Dictionary<string, CustomerValidationStatus>
        {
            {InvalidDetailsMessage, CustomerValidationStatus.InvalidDetails},
            {InvalidPostcodeMessage, CustomerValidationStatus.InvalidPostcode},
        };
        public ServiceResult<CustomerValidationResult> Map(CustomerValidationResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // ToLower means "Invalid Postcode" also matches. A null Message becomes Unknown, and
            // unmatched text becomes Unknown.
            CustomerValidationStatus status = CustomerValidationStatus.Unknown;
            if (response.Message == null || !MessageStatusMappings.TryGetValue(response.Message.ToLower(), out status))
            {
                status = CustomerValidationStatus.Unknown;
            }

            var operationResult = new CustomerValidationResult(status);
            return new ServiceResult<CustomerValidationResult>(operationResult);
        }
    }
}
