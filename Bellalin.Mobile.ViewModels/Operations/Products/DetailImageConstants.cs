namespace Bellalin.Mobile.ViewModels.Operations.Products
{
    /// <summary>
    /// Image resource names for the product detail icons. The change icon uses a pencil image and
    /// the help icon a phone image.
    /// </summary>
    public static class DetailImageConstants
    {
        public const string IconChange = "icon_detail_pencil";
        public const string IconHelp = "icon_detail_phone";
        public const string IconDocuments = "icon_detail_document";
        public const string IconClaim = "icon_detail_claim";
    }
}
