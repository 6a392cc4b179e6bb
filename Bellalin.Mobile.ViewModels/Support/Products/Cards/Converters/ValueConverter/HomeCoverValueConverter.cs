/*
 * Maps a home cover type to its display string from ProductStrings.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter
{
    public static class HomeCoverValueConverter
    {
        public static string GetCoverDescription(HomeCoverType coverType)
        {
            string description;

            // Buildings, buildings and contents, and contents each have their own string. Any
            // other value, including an integer not named in the enum, falls to CoverUnavailable
            // rather than throwing.
            switch (coverType)
            {
                case HomeCoverType.BuildingsOnly:
                    description = ProductStrings.HomeCoverBuildings;
                    break;
                case HomeCoverType.BuildingsAndContents:
                    description = ProductStrings.HomeCoverBuildingsAndContents;
                    break;
                case HomeCoverType.ContentsOnly:
                    description = ProductStrings.HomeCoverContents;
                    break;
                default:
                    description = ProductStrings.CoverUnavailable;
                    break;
            }

            return description;
        }
    }
}
