/*
 * Tags web navigation as an app-state change named after the URI's host and path. Every character
 * outside A–Z, a–z and 0–9 becomes a hyphen, so "example.com/a/b" becomes "example-com-a-b".
 */
using System.Text.RegularExpressions;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class WebNavigationAnalyticsInterpreter : BaseAnalyticsInterpreter<WebNavigationEvent>
    {
        protected override AnalyticsTag InterpretEvent(WebNavigationEvent toInterpret) => new AnalyticsTag
        {
            Name = Regex.Replace(toInterpret.Uri.Host + toInterpret.Uri.AbsolutePath, @"[^A-Za-z0-9]", "-"),
            Type = AnalyticsTagType.AppStateChange
        };
    }
}
