using System;
using System.Linq;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Json
{
    /// <summary>
    /// EnumJsonConvertor that provides a safe successful converstion and defaults to the supplied default value if something invalid given.
    /// </summary>
    public abstract class EnumJsonConverter<TEnum> : JsonConverter
    {
        /// <summary>
        /// Returned for any unreadable value when the target is not nullable. It is boxed as TEnum,
        /// so it has to match the target enum type.
        /// </summary>
        protected readonly TEnum DefaultValue;

        protected EnumJsonConverter(TEnum defaultValue)
        {
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// Names match case-insensitively, so "green" and "GREEN" both read as Green. Null, empty
        /// or unknown text gives DefaultValue, or null for a Nullable target.
        /// </summary>
        protected object ConvertEnumText(string enumText, Type objectType)
        {
            object convertedValue = null;
            var nullableType = IsNullableType(objectType);

            if (!string.IsNullOrEmpty(enumText))
            {
                var convertToEnumType = nullableType ? Nullable.GetUnderlyingType(objectType) : objectType;
                
                // ReSharper disable once AssignNullToNotNullAttribute
                var names = Enum.GetNames(convertToEnumType);
                // Matching against declared names first means Enum.Parse only ever sees a real
                // name; numeric or comma-joined text such as "1" counts as unknown.
                var validEnumText = names.FirstOrDefault(n => string.Equals(n, enumText, StringComparison.OrdinalIgnoreCase));
                if (validEnumText != null)
                {
                    // ReSharper disable once AssignNullToNotNullAttribute
                    convertedValue = Enum.Parse(convertToEnumType, validEnumText);
                }
            }

            // Check if we have converted to a valid value and handle defaults if not
            if (convertedValue == null && !nullableType)
            {
                // Not valid and not nullable json value, just use the default value
                convertedValue = DefaultValue;
            }

            return convertedValue;
        }

        /// <summary>
        /// Only numbers that are defined members pass. With Red = 0 and Green = 1, 1 gives Green
        /// and 7 gives DefaultValue (null for a Nullable target).
        /// </summary>
        protected object ConvertEnumValue(int enumVal, Type objectType)
        {
            object convertedValue = null;
            var nullableType = IsNullableType(objectType);
            var convertToEnumType = nullableType ? Nullable.GetUnderlyingType(objectType) : objectType;
            var values = (int[])Enum.GetValues(convertToEnumType);

            // ReSharper disable once PossibleNullReferenceException
            if (values.Contains(enumVal))
            {
                convertedValue = Enum.Parse(convertToEnumType, enumVal.ToString());
            }

            // Check if we have converted to a valid value and handle defaults if not
            if (convertedValue == null && !nullableType)
            {
                // Not valid and not nullable json value, just use the default value
                convertedValue = DefaultValue;
            }

            return convertedValue;
        }

        /// <summary>
        /// True only for Nullable&lt;T&gt;; reference types count as non-nullable here.
        /// </summary>
        protected bool IsNullableType(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }

    /// <summary>
    /// Converter for a safely converting strings to a supplied enum type
    /// </summary>
    public class SafeEnumConverter<TEnum> : EnumJsonConverter<TEnum>
    {
        public SafeEnumConverter(TEnum defaultValue)
            : base(defaultValue)
        {
        }

        /// <summary>
        /// Accepts any enum or Nullable of an enum, not only TEnum.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            // Check that the dumped type or nullable type is an enum
            var convertToEnumType = IsNullableType(objectType) ? Nullable.GetUnderlyingType(objectType) : objectType;
            return convertToEnumType.IsEnum;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A null token or any token other than a string or integer gives null for a Nullable
            // target and DefaultValue otherwise.
            switch (reader.TokenType)
            {
                case JsonToken.String:
                    return ConvertEnumText(reader.Value.ToString(), objectType);
                case JsonToken.Integer:
                    return ConvertEnumValue(Convert.ToInt32(reader.Value), objectType);
                default:
                    return IsNullableType(objectType) ? null : DefaultValue;
            }
        }

        /// <summary>
        /// Writes the member name; a value that does not parse as TEnum is written as
        /// DefaultValue's name instead.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            try
            {
                var convertedEnum = (TEnum)Enum.Parse(typeof(TEnum), value.ToString());
                writer.WriteValue(convertedEnum.ToString());
            }
            catch (Exception)
            {
                writer.WriteValue(DefaultValue.ToString());
            }
        }
    }

    /// <summary>
    /// Converter for a safely converting a string array to a supplied enum type list
    /// </summary>
    public class SafeEnumListConverter<TEnum> : EnumJsonConverter<TEnum>
    {
        /// <summary>
        /// Returning false makes Newtonsoft.Json use its default serialisation for writes, so the
        /// serializer never calls WriteJson below.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public SafeEnumListConverter(TEnum defaultValue)
            : base(defaultValue)
        {
        }

        /// <summary>
        /// Matches types that implement IList&lt;TEnum&gt;; ReadJson always returns a
        /// List&lt;TEnum&gt;.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            // Check that the dumped type is a List<enum>
            return typeof(System.Collections.Generic.IList<TEnum>).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            try
            {
                // Each entry is converted against TEnum itself, so an unknown entry becomes
                // DefaultValue rather than being dropped.
                var array = Newtonsoft.Json.Linq.JArray.Load(reader);
                return array.Select(entry =>
                {
                    switch (entry.Type)
                    {
                        case Newtonsoft.Json.Linq.JTokenType.String:
                            return ConvertEnumText(entry.ToString(), typeof(TEnum));
                        case Newtonsoft.Json.Linq.JTokenType.Integer:
                            return ConvertEnumValue(Convert.ToInt32(entry.ToString()), typeof(TEnum));
                        default:
                            return IsNullableType(objectType) ? null : DefaultValue;
                    }
                })
                .Select(value => (TEnum)value)
                .ToList();
            }
            catch (Exception)
            {
                // Any failure, such as a non-array token or an integer outside the int range,
                // yields an empty list and discards the whole payload.
                return new System.Collections.Generic.List<TEnum>();
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // WriteJson not implemented as this converter only deals with reading JSON payloads.
        }
    }
}
