using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its sum assured is known, else Insufficient.
    /// </summary>
    public class ProtectionProductDataValidator : IProductDataValidator<ProtectionProduct>
    {
        public ProductDataState GetDataState(ProtectionProduct product)
        {
            return product.IsSynchronized
                ? product.SumAssured.HasValue
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
