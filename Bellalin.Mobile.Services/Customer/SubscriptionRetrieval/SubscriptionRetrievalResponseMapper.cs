/*
 * Turns a subscription lookup's JSON object into a SubscriptionRetrievalResult wrapped in a
 * successful ServiceResult. Each of the four top-level keys is read on its own, so a missing key
 * gives null for that part rather than an error. Only the policy holder is parsed with a custom
 * date converter.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Customer.SubscriptionRetrieval
{
    public class SubscriptionRetrievalResponseMapper : IRestServiceResponseMapper<JObject, SubscriptionRetrievalResult>
    {
        #region Private Constants

        /// <summary>
        /// Top-level property names expected in the response JSON; JObject lookups by these keys
        /// are case-sensitive.
        /// </summary>
        private const string SubscriptionNumberKey = "SubscriptionNumber";
        private const string LatestQuoteResponseContentKey = "LatestQuote";
        private const string PolicyHolderResponseContentKey = "PolicyHolderModel";
        private const string AddressResponseContentKey = "AddressModel";

        #endregion

        #region Public Methods

        public ServiceResult<SubscriptionRetrievalResult> Map(JObject response)
        {
            Throw.IfNull(response, nameof(response));

            
            var subscriptionNumber = response[SubscriptionNumberKey]?.ToString();
            var latestQuote = response[LatestQuoteResponseContentKey]?.ToObject<LatestQuote>();

            PolicyHolder policyHolder = null;
            // The policy holder section is turned back into text and deserialised with a day-first
            // converter, so a dd/MM/yyyy string fills its DateTime fields with the day before the
            // month; the other sections use default conversion.
            if (response.ContainsKey(PolicyHolderResponseContentKey))
            {
                policyHolder = JsonConvert.DeserializeObject<PolicyHolder>(
                    response[PolicyHolderResponseContentKey].ToString(),
                    new IsoDateTimeConverter { DateTimeFormat = "dd/MM/yyyy" });
            }
            
            var address = response[AddressResponseContentKey]?.ToObject<CustomerAddress>();

            var result = new SubscriptionRetrievalResult(subscriptionNumber, latestQuote, policyHolder, address);
            return new ServiceResult<SubscriptionRetrievalResult>(result);
        }

        #endregion
    }
}
