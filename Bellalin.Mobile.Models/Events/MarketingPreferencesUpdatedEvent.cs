/*
 * Immutable holder for one MarketingPreferences instance, stored as given by the constructor and
 * exposed read-only.
 */
using Bellalin.Mobile.Models.Marketing;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class MarketingPreferencesUpdatedEvent
    {
        public MarketingPreferences Preferences { get; }

        public MarketingPreferencesUpdatedEvent(MarketingPreferences preferences)
        {
            Preferences = preferences;
        }
    }
}
