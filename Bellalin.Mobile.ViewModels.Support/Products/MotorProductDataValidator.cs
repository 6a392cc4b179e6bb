using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its cover end date, premium and insured vehicles are known, else Insufficient.
    /// </summary>
    public class MotorProductDataValidator : IProductDataValidator<MotorProduct>
    {
        public ProductDataState GetDataState(MotorProduct product)
        {
            return product.IsSynchronized
                ? product.LastDateOfCover.HasValue && product.Premium != null && product.InsuredVehicles.IsNotNullOrEmpty()
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
