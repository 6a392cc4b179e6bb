/*
 * Carries the TailoredNewBusinessOffers from a successful sync, which the constructor assigns once
 * and which stays read-only afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.NewBusinessOffers;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class TailoredOfferSyncSuccessEvent
    {
        public TailoredNewBusinessOffers TailoredNewBusinessOffers { get; }
        public TailoredOfferSyncSuccessEvent(TailoredNewBusinessOffers tailoredNewBusinessOffers) => TailoredNewBusinessOffers = tailoredNewBusinessOffers;
    }
}
