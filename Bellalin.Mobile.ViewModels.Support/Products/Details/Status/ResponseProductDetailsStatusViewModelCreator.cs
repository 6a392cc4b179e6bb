/*
 * Builds the progress bar for response products, leaving the call-to-action and low-priority
 * message at the base defaults of null.
 */
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Status
{
    public class ResponseProductDetailsStatusViewModelCreator : RenewableInsuranceProductDetailsStatusViewModelCreator<ResponseProduct>
    {
        private readonly IStatusSeverityCalculator _statusSeverityCalculator;

        public ResponseProductDetailsStatusViewModelCreator(IStatusSeverityCalculator statusSeverityCalculator, IDateTimeProgressCalculator dateTimeProgressCalculator) : base(dateTimeProgressCalculator)
        {
            _statusSeverityCalculator = statusSeverityCalculator;
        }

        protected override DetailsStatusProgressViewModel GetProgressViewModel(ResponseProduct product)
        {
            DetailsStatusProgressViewModel viewModel = null;

            // Progress needs both ends of the cover period. If either date is missing the method
            // returns null and the severity calculator is not called. Because the null checks come
            // first, the .Value reads below cannot throw.
            if (product.StartDate != null && product.LastDateOfCover != null)
            {
                var statusSeverity = _statusSeverityCalculator.GetStatusSeverity(product);

                viewModel = CreateProgressViewModel(product.StartDate.Value, product.LastDateOfCover.Value, statusSeverity);
            }

            return viewModel;
        }
    }
}
