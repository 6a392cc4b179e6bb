using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when it holds its vehicles, else Insufficient.
    /// </summary>
    public class BellalinOnlineMotorProductDataValidator : IProductDataValidator<BellalinOnlineMotorProduct>
    {
        public ProductDataState GetDataState(BellalinOnlineMotorProduct product)
        {
            return product.IsSynchronized
                ? product.Vehicles.IsNotNullOrEmpty()
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
