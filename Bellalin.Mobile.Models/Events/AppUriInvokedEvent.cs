/*
 * Immutable holder for one Uri, set once by the constructor and stored without a null check.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class AppUriInvokedEvent
    {
        public Uri Uri { get; }

        public AppUriInvokedEvent(Uri uri)
        {
            Uri = uri;
        }
    }
}
