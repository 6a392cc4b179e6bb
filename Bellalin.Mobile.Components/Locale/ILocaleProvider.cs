/*
 * Exposes the culture the app currently uses as its locale.
 */
using System.Globalization;

namespace Bellalin.Mobile.Components.Locale
{
    public interface ILocaleProvider
    {
        CultureInfo CurrentLocale { get; }
    }
}
