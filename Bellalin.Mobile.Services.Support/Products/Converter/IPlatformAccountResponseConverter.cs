/*
 * Converts a Json.NET object from a platform accounts response into a PlatformAccounts model.
 */
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Converter
{
    public interface IPlatformAccountResponseConverter
    {
        PlatformAccounts Convert(JObject platformAccountsResponse);
    }
}
