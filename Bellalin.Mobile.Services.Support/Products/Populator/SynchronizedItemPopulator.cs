/*
 * Sets IsSynchronized from the "IsLoaded" key, which is the same key the group-account converter
 * reads, passing false as the token converter's default.
 */
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public class SynchronizedItemPopulator : IProductPopulator<SynchronizedItem>
    {
        private const string JsonKeyIsLoaded = "IsLoaded";

        private readonly IJsonTokenConverter _jsonTokenConverter;

        public SynchronizedItemPopulator(IJsonTokenConverter jsonTokenConverter)
        {
            _jsonTokenConverter = jsonTokenConverter;
        }

        public void Populate(SynchronizedItem item, JObject jsonObject)
        {
            Exception.Throw.IfNull(item, nameof(item));
            Exception.Throw.IfNull(jsonObject, nameof(jsonObject));

            // false is passed as the default to the converter for this key.
            item.IsSynchronized = _jsonTokenConverter.Convert(jsonObject[JsonKeyIsLoaded], false);
        }
    }
}
