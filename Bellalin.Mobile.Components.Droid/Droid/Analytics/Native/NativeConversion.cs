/*
 * Converts managed values to Java strings for native SDK calls, and maps a value equal to its
 * type's default to null instead of text.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.Components.Droid.Analytics.Native
{
    public static class NativeConversion
    {
        public static IDictionary<string, Java.Lang.Object> ConvertToNativeDictionary(IDictionary<string, object> dictionary)
        {
            // A null dictionary gives null. Here TObject is object, so only null values become
            // null, and a boxed 0 becomes "0".
            return dictionary?.ToDictionary(d => d.Key, d => ToJavaString(d.Value));
        }

        public static Java.Lang.Object ToJavaString<TObject>(TObject value)
        {
            // A direct call with an int 0 returns null, because 0 is int's default. Any other
            // value is sent as its ToString text.
            return EqualityComparer<TObject>.Default.Equals(value, default(TObject)) ? null : value.ToString();
        }
    }
}
