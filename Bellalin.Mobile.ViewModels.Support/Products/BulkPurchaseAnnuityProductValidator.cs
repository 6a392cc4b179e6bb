using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Loading until the product is synchronized; then Sufficient when its last payment is known, else Insufficient.
    /// </summary>
    public class BulkPurchaseAnnuityProductValidator : IProductDataValidator<BulkPurchaseAnnuityProduct>
    {
        public ProductDataState GetDataState(BulkPurchaseAnnuityProduct product)
        {
            return product.IsSynchronized
                ? product.LastPayment != null
                    ? ProductDataState.Sufficient
                    : ProductDataState.Insufficient
                : ProductDataState.Loading;
        }
    }
}
