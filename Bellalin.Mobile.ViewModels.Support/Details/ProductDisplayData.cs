namespace Bellalin.Mobile.ViewModels.Support.Details
{
    /// <summary>
    /// Model that contains the common properties of all details views.
    /// </summary>
    public class ProductDisplayData
    {
        /// <summary>
        /// Policy number of the product.
        /// </summary>
        public ProductDisplayDataItem PolicyNumber { get; set; }

        /// <summary>
        /// Data state of the product.
        /// </summary>
        public Products.ProductDataState State { get; set; }
    }
}
