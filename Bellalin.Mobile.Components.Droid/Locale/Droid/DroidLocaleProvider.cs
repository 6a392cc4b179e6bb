using System.Globalization;

namespace Bellalin.Mobile.Components.Locale.Droid
{
    public class DroidLocaleProvider : ILocaleProvider
    {
        public CultureInfo CurrentLocale
        {
            get
            {
                // The language tag, for example "en-GB" or "zh-Hans-CN", is the form CultureInfo
                // takes; the Java locale's text, such as "en_GB" or "zh_CN_#Hans", is not.
                var locale = Java.Util.Locale.Default.ToLanguageTag();
                return new CultureInfo(locale);
            }
        }
    }
}
