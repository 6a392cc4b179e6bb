/*
 * Deserializes a platform-accounts JSON object into PlatformAccounts, returning a new empty
 * instance rather than null when no object is passed.
 */
using Bellalin.Mobile.Models.Customer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Converter
{
    public class PlatformAccountResponseConverter : IPlatformAccountResponseConverter
    {
        public PlatformAccounts Convert(JObject platformAccountsResponse)
        {
            // The JObject is turned back into text and deserialized as a whole.
            PlatformAccounts platformAccounts = platformAccountsResponse != null
                ? JsonConvert.DeserializeObject<PlatformAccounts>(platformAccountsResponse.ToString())
                : new PlatformAccounts();

            return platformAccounts;
        }
    }
}
