using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when it has a fund value, else Insufficient.
    /// </summary>
    public class PensionProductDataValidator : IProductDataValidator<PensionProduct>
    {
        public ProductDataState GetDataState(PensionProduct product)
        {
            return product.IsSynchronized
                ? product.HasFundValue
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
