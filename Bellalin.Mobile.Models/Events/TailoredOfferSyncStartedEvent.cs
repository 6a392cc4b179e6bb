/*
 * Declares nothing, so the type alone carries the message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class TailoredOfferSyncStartedEvent
    {
    }
}
