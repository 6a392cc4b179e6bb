using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its cover end date and premium are known, else Insufficient.
    /// </summary>
    public class ResponseProductDataValidator : IProductDataValidator<ResponseProduct>
    {
        public ProductDataState GetDataState(ResponseProduct product)
        {
            return product.IsSynchronized
                ? product.LastDateOfCover.HasValue && product.Premium != null
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
