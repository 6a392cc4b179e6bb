/*
 * Empty sealed marker class with no members; only its type distinguishes it.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class MarketingPreferencesUpdateFailedEvent
    {
    }
}
