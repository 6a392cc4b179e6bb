/*
 * Carries a view model name, a target Uri and a WebNavigationType, all three required and fixed at
 * construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class WebNavigationEvent
    {
        public string ViewModelName { get; }

        public Uri Uri { get; }

        public WebNavigationType WebNavigationType { get; }

        public WebNavigationEvent(string viewModelName, Uri uri, WebNavigationType webNavigationType)
        {
            ViewModelName = viewModelName;
            Uri = uri;
            WebNavigationType = webNavigationType;
        }
    }
}
