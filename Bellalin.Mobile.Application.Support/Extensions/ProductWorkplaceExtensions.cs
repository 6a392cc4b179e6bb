using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    /// <summary>
    /// Workplace product checks, matching the workplace account checks.
    /// </summary>
    public static class ProductWorkplaceExtensions
    {
        /// <summary>
        /// A product is a workplace product when it carries a workplace with a non-empty status.
        /// </summary>
        public static bool IsWorkplaceProduct(this Product product) =>
            product.Workplace != null && product.Workplace.Status.IsNotNullOrEmpty();
    }
}
