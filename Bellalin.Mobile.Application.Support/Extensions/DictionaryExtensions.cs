using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Adds the entries whose keys the dictionary lacks; existing keys keep their values.
        /// Returns the same dictionary.
        /// </summary>
        public static IDictionary<TKey, TValue> AddUnique<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IDictionary<TKey, TValue> toAdd)
        {
            if (dictionary == null || toAdd == null)
            {
                return dictionary;
            }

            foreach (var entry in toAdd.Where(entry => !dictionary.ContainsKey(entry.Key)))
            {
                dictionary.Add(entry.Key, entry.Value);
            }

            return dictionary;
        }

        /// <summary>
        /// The value stored under the key, or defaultValue when the key is absent.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue)) =>
            dictionary != null && key != null && dictionary.TryGetValue(key, out var value) ? value : defaultValue;

        /// <summary>
        /// "key: value" pairs separated by commas, for logs.
        /// </summary>
        public static string Print<TKey, TValue>(this IDictionary<TKey, TValue> dictionary) =>
            dictionary == null ? string.Empty : string.Join(", ", dictionary.Select(entry => $"{entry.Key}: {entry.Value}"));

        /// <summary>
        /// Flattens an object's readable public properties into navigation data: text and simple
        /// values as invariant text, other values as JSON. Null properties are left out.
        /// </summary>
        public static IDictionary<string, string> EncodeIntoDictionary(this object toEncode)
        {
            var dictionary = new Dictionary<string, string>();
            if (toEncode == null)
            {
                return dictionary;
            }

            foreach (var property in toEncode.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var value = property.GetValue(toEncode);
                if (value != null)
                {
                    dictionary[property.Name] = IsSimple(property.PropertyType)
                        ? Convert.ToString(value, CultureInfo.InvariantCulture)
                        : JsonConvert.SerializeObject(value);
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Rebuilds an object from navigation data made by EncodeIntoDictionary; keys without a
        /// writable property are ignored.
        /// </summary>
        public static T DecodeFromDictionary<T>(this IDictionary<string, string> dictionary) where T : new()
        {
            var decoded = new T();
            if (dictionary == null)
            {
                return decoded;
            }

            foreach (var property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                if (dictionary.TryGetValue(property.Name, out var text) && text != null)
                {
                    property.SetValue(decoded, Decode(text, property.PropertyType));
                }
            }

            return decoded;
        }

        private static object Decode(string text, Type type)
        {
            var underlyingType = Nullable.GetUnderlyingType(type) ?? type;
            if (!IsSimple(underlyingType))
            {
                return JsonConvert.DeserializeObject(text, type);
            }

            return underlyingType.IsEnum
                ? Enum.Parse(underlyingType, text)
                : TypeDescriptor.GetConverter(underlyingType).ConvertFromInvariantString(text);
        }

        private static bool IsSimple(Type type)
        {
            var underlyingType = Nullable.GetUnderlyingType(type) ?? type;
            return underlyingType.IsPrimitive || underlyingType.IsEnum || underlyingType == typeof(string) ||
                   underlyingType == typeof(decimal) || underlyingType == typeof(DateTime) || underlyingType == typeof(Guid) ||
                   underlyingType == typeof(TimeSpan) || underlyingType == typeof(DateTimeOffset);
        }
    }
}
