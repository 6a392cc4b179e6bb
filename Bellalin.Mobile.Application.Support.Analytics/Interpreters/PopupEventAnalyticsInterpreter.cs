/*
 * Turns a popup's message into a hyphenated tag name, typed as an app state change.
 */
using Bellalin.Mobile.Models.Events;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class PopupEventAnalyticsInterpreter : BaseAnalyticsInterpreter<PopupEvent>
    {
        protected override AnalyticsTag InterpretEvent(PopupEvent toInterpret)
        {
            var tag = new AnalyticsTag();
            // Lowercase, keep only a-z, 0-9 and spaces, hyphenate spaces, then trim edge hyphens.
            // "Session Expired!" becomes "session-expired".
            tag.Name = Regex.Replace(toInterpret.Message.ToLower(CultureInfo.InvariantCulture), "[^a-z0-9 ]", string.Empty).Replace(" ", "-").Trim(new []{'-'});
            tag.Type = AnalyticsTagType.AppStateChange;
            return tag;
        }
    }
}
