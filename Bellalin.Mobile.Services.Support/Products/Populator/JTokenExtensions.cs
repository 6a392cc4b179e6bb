using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public static class JTokenExtensions
    {
        /// <summary>
        /// Converts the items of the array under <paramref name="key"/> that are of the given JSON type.
        /// A missing key, or a value that is not an array, gives an empty list.
        /// </summary>
        public static List<T> ToList<T>(this JToken token, string key, JTokenType itemType, Func<JToken, T> convert)
        {
            var items = token?[key] as JArray;

            return items == null
                ? new List<T>()
                : items.Where(item => item.Type == itemType).Select(convert).ToList();
        }
    }
}
