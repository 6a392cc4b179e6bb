/*
 * Turns the messages endpoint's JSON object into a CustomerMessagesResult by deserializing its
 * "Messages" property into CustomerMessage objects, reading dates with the app's short date
 * format.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Messages.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Messages
{
    public class CustomerMessagesServiceResponseMapper : IRestServiceResponseMapper<JObject, CustomerMessagesResult>
    {
        private const string MessagesResponseContentKey = "Messages";

        public ServiceResult<CustomerMessagesResult> Map(JObject response)
        {
            Throw.IfNull(response, nameof(response));

            IList<CustomerMessage> messages = null;

            // A missing "Messages" key yields null rather than an exception, so the result's list
            // is null, not empty.
            var responseContent = response[MessagesResponseContentKey];
            if (responseContent != null)
            {
                // The token is serialized back to text and then deserialized. A malformed value
                // throws out of Map, and a JsonReaderException that reaches RestServiceErrorMapper
                // is reported as ParseServiceError.
                messages = JsonConvert.DeserializeObject<List<CustomerMessage>>(
                    responseContent.ToString(),
                    new IsoDateTimeConverter
                        { DateTimeFormat = DateTimeValueConverterStrings.ShortDateFormatString });
            }

            return new ServiceResult<CustomerMessagesResult>(
                new CustomerMessagesResult(messages));
        }
    }
}
