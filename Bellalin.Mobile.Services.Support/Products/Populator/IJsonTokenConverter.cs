/*
 * Converts a JSON token to T, with a fallback default value.
 */
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public interface IJsonTokenConverter
    {
        T Convert<T>(JToken token, T defaultValue = default(T));
    }
}
