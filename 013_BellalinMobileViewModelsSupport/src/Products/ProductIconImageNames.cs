namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Names of the product icon images shown on product cards and headers.
    /// </summary>
    public static class ProductIconImageNames
    {
        public const string ImageNameBreakDown = "icon_product_breakdown";
        public const string ImageNameFamily = "icon_product_family";
        public const string ImageNameFinancial = "icon_product_financial";
        public const string ImageNameHealth = "icon_product_health";
        public const string ImageNameHome = "icon_product_home";
        public const string ImageNameLife = "icon_product_life";
        public const string ImageNameMinimumData = "icon_product_minimum_data";
        public const string ImageNameMissingProduct = "icon_product_missing";
        public const string ImageNameMotor = "icon_product_motor";
        public const string ImageNameMotorCycle = "icon_product_motorcycle";
        public const string ImageNamePet = "icon_product_pet";
        public const string ImageNameTravel = "icon_product_travel";
    }
}
