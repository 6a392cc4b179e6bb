/*
 * Tiers numbered from Unknown 0 up to Premium 3.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum Tier
    {
        Unknown,
        Basic,
        Regular,
        Premium
    }
}
