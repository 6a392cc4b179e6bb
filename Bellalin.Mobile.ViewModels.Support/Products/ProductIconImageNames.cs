/*
 * Gathers the icon image names as string constants in one place. Being const, each value is copied
 * into every assembly that uses it at build time, so changing one needs those assemblies rebuilt.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Names of the product icon images (the app's icon_card drawables) shown on product cards and headers.
    /// </summary>
    public static class ProductIconImageNames
    {
        /// <summary>
        /// Names keep alphabetical order and the icon_card_ prefix; follow both when adding one.
        /// </summary>
        public const string ImageNameBreakDown = "icon_card_breakdown";
        public const string ImageNameFamily = "icon_card_family";
        public const string ImageNameFinancial = "icon_card_financial";
        public const string ImageNameHealth = "icon_card_health";
        public const string ImageNameHome = "icon_card_home";
        public const string ImageNameLife = "icon_card_life";
        public const string ImageNameMinimumData = "icon_card_minimum";
        public const string ImageNameMissingProduct = "icon_card_missing_product";
        public const string ImageNameMotor = "icon_card_motor";
        public const string ImageNameMotorCycle = "icon_card_motorcycle";
        public const string ImageNamePet = "icon_card_pet";
        public const string ImageNameTravel = "icon_card_travel";
    }
}
