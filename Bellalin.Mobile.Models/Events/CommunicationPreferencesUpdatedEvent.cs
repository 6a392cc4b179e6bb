/*
 * Same shape as the retrieval success type: one CommunicationPreferences reference stored
 * unchecked by the constructor and exposed through a get-only property.
 */
using Bellalin.Mobile.Models.Communication;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CommunicationPreferencesUpdatedEvent
    {
        public CommunicationPreferences Preferences { get; }

        public CommunicationPreferencesUpdatedEvent(CommunicationPreferences preferences)
        {
            Preferences = preferences;
        }
    }
}
