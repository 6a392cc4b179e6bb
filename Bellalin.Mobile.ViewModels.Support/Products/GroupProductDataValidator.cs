using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when it has an account number and a valuation, else Insufficient.
    /// </summary>
    public class GroupProductDataValidator : IProductDataValidator<GroupProduct>
    {
        public ProductDataState GetDataState(GroupProduct product)
        {
            return product.IsSynchronized
                ? product.AccountNumber.IsNotNullOrEmpty() && product.Valuation.HasValue
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
