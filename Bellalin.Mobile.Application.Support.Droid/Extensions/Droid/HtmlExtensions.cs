using Android.Text;
using Java.Lang;

namespace Bellalin.Mobile.Application.Support.Extensions.Droid
{
    public static class HtmlExtensions
    {
        /// <summary>
        /// The styled text Android makes of an HTML fragment, for views and intents that take a
        /// char sequence.
        /// </summary>
        public static ICharSequence ConvertToHtml(this string html) => Html.FromHtml(html ?? string.Empty, FromHtmlOptions.ModeLegacy);
    }
}
