/*
 * Maps a travel cover type to its display string from ProductStrings.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter
{
    public static class TravelCoverValueConverter
    {
        public static string GetCoverDescription(TravelCoverType coverType)
        {
            string description;

            // Single trip, multi trip and prestige each map to their own text. Anything else gets
            // CoverUnavailable, the same fallback the home cover converter uses.
            switch (coverType)
            {
                case TravelCoverType.SingleTrip:
                    description = ProductStrings.CoverSingleTrip;
                    break;
                case TravelCoverType.MultiTrip:
                    description = ProductStrings.CoverMultiTrip;
                    break;
                case TravelCoverType.Prestige:
                    description = ProductStrings.CoverPrestige;
                    break;
                default:
                    description = ProductStrings.CoverUnavailable;
                    break;
            }

            return description;
        }
    }
}
