using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// Class that wraps validations regarding an annuity product instance.
    /// </summary>
    public class AnnuityProductValidator : IProductDataValidator<AnnuityProduct>
    {
        private readonly IDpaStatusChecker _dpaStatusChecker;

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="dpaStatusChecker">Service for dpa completion check</param>
        public AnnuityProductValidator(IDpaStatusChecker dpaStatusChecker)
        {
            _dpaStatusChecker = dpaStatusChecker;
        }

        /// <summary>
        /// Determines whether the given product has sufficient data to display.
        /// </summary>
        /// <param name="product">The product instance to check the sufficiency for</param>
        /// <returns>product data state</returns>
        public ProductDataState GetDataState(AnnuityProduct product)
        {
            // The product is Loading unless it is synchronized and its DPA check is complete. The
            // DPA checker is called only when IsSynchronized is true. Once both conditions hold,
            // the state is Sufficient if AnnualPayment has a value and Insufficient otherwise. A
            // null product throws here.
            return product.IsSynchronized && _dpaStatusChecker.HasCompletedDpaCheck(product) ?
                product.AnnualPayment.HasValue ?
                    ProductDataState.Sufficient
                    : ProductDataState.Insufficient
              : ProductDataState.Loading;
        }
    }
}
