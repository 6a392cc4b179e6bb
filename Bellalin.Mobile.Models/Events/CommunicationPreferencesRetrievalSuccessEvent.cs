/*
 * Immutable wrapper around one CommunicationPreferences instance, assigned once in the constructor
 * and exposed read-only; the reference is kept as given and null is accepted.
 */
using Bellalin.Mobile.Models.Communication;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class CommunicationPreferencesRetrievalSuccessEvent
    {
        public CommunicationPreferences Preferences { get; }

        public CommunicationPreferencesRetrievalSuccessEvent(CommunicationPreferences preferences)
        {
            Preferences = preferences;
        }
    }
}
