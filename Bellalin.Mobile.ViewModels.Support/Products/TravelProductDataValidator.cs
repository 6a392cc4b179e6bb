using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its cover end date is known, else Insufficient.
    /// </summary>
    public class TravelProductDataValidator : IProductDataValidator<TravelProduct>
    {
        public ProductDataState GetDataState(TravelProduct product)
        {
            return product.IsSynchronized
                ? product.LastDateOfCover.HasValue
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
