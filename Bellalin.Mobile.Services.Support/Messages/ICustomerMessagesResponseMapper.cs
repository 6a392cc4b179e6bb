/*
 * Turns a Json.NET array from a messages response into a list of customer messages.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Customer.Messages;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Messages
{
    public interface ICustomerMessagesResponseMapper
    {
        IList<CustomerMessage> MapMessagesResponse(JArray messagesJson);
    }
}
