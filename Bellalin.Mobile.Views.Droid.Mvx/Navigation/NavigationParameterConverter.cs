/*
 * Turns navigation parameters into an Android Bundle of string extras, one entry per dictionary
 * pair.
 */
using System.Collections.Generic;
using Android.OS;

namespace Bellalin.Mobile.Views.Droid.Mvx.Navigation
{
    public static class NavigationParameterConverter
    {
        public static Bundle ConvertDictionaryToBundle(IDictionary<string, string>? dictionary)
        {
            var result = new Bundle();
            // A null dictionary yields an empty bundle, never null.
            if (dictionary != null)
            {
                foreach (var param in dictionary)
                {
                    result.PutString(param.Key, param.Value);
                }
            }

            return result;
        }
    }
}
