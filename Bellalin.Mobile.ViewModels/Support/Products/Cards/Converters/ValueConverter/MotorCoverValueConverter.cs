/*
 * Maps a motor cover type to its display text; only Comprehensive and ThirdPartyOnly have text.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter
{
    public static class MotorCoverValueConverter
    {
        public static string GetCoverText(MotorCoverType coverType)
        {
            // Starts empty, so any other cover type yields an empty string, unlike the home and
            // travel converters, which return CoverUnavailable.
            string coverTypeText = string.Empty;

            if (coverType == MotorCoverType.Comprehensive)
            {
                coverTypeText = ProductStrings.CoverMotorComprehensive;
            }
            else if (coverType == MotorCoverType.ThirdPartyOnly)
            {
                coverTypeText = ProductStrings.CoverMotorThirdParty;
            }

            return coverTypeText;
        }
    }
}
