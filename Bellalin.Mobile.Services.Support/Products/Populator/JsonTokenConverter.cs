using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    /// <summary>
    /// Reads a JSON value as the requested type. A missing or null value, or one that cannot be read
    /// as that type, gives the default value instead of throwing.
    /// </summary>
    public class JsonTokenConverter : IJsonTokenConverter
    {
        public T Convert<T>(JToken token, T defaultValue = default(T))
        {
            if (token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
            {
                return defaultValue;
            }

            try
            {
                return token.ToObject<T>();
            }
            catch (System.Exception)
            {
                return defaultValue;
            }
        }
    }
}
