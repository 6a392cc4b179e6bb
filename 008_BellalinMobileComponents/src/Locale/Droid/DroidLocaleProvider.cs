using System.Globalization;

namespace Bellalin.Mobile.Components.Locale.Droid
{
    public class DroidLocaleProvider : ILocaleProvider
    {
        public CultureInfo CurrentLocale
        {
            get
            {
                // Java locales use underscores, for example "en_GB", while CultureInfo expects
                // "en-GB".
                var locale = Java.Util.Locale.Default.ToString().Replace("_", "-");
                var cultureInfo = new CultureInfo(locale);
                return cultureInfo;
            }
        }
    }
}
