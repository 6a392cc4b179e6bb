/*
 * Maps a JSON array of customer messages to CustomerMessage objects by turning it back into text
 * and deserializing it, with dates read in the short date format. A null array gives null rather
 * than an empty list.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Customer.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Messages
{
    public class CustomerMessagesResponseMapper : ICustomerMessagesResponseMapper
    {
        public IList<CustomerMessage> MapMessagesResponse(JArray messagesJson)
        {
            IList<CustomerMessage> customerMessages = null;
            if (messagesJson != null)
            {
                customerMessages = JsonConvert.DeserializeObject<List<CustomerMessage>>(messagesJson.ToString(),
                    new IsoDateTimeConverter { DateTimeFormat = DateTimeValueConverterStrings.ShortDateFormatString });
            }

            return customerMessages;
        }
    }
}
