using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its start date is known, else Insufficient.
    /// </summary>
    public class MyMoneyLegacyProductDataValidator : IProductDataValidator<MyMoneyProduct>
    {
        public ProductDataState GetDataState(MyMoneyProduct product)
        {
            return product.IsSynchronized
                ? product.StartDate.HasValue
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
