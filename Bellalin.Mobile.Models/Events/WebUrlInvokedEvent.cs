/*
 * Carries the invoked URL as a raw string, not as a parsed Uri.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class WebUrlInvokedEvent
    {
        public string Url { get; }

        public WebUrlInvokedEvent(string url)
        {
            Url = url;
        }
    }
}
