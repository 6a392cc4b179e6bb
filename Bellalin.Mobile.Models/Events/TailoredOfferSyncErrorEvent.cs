/*
 * Wraps a TailoredOfferSyncError, which the constructor sets once and which the event exposes
 * read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class TailoredOfferSyncErrorEvent
    {
        public TailoredOfferSyncError Error { get; }
        public TailoredOfferSyncErrorEvent(TailoredOfferSyncError error) => Error = error;
    }
}
