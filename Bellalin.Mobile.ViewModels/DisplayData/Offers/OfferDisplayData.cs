/*
 * Tappable display data that adds the recommended offer the card shows, with no further logic.
 */
using Bellalin.Mobile.Models.Products;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    [ExcludeFromCodeCoverage]
    public sealed class OfferDisplayData : BaseTappableDisplayData
    {
        public RecommendedOffer RecommendedOffer { get; set; }
    }
}
