using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its member number is known, else Insufficient.
    /// </summary>
    public class PrivateHealthProductDataValidator : IProductDataValidator<PrivateHealthInsuranceProduct>
    {
        public ProductDataState GetDataState(PrivateHealthInsuranceProduct product)
        {
            return product.IsSynchronized
                ? product.MemberNumber.IsNotNullOrEmpty()
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
