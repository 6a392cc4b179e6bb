/*
 * Builds the progress bar for travel products, leaving the call-to-action and low-priority message
 * at the base defaults of null.
 */
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Status
{
    public class TravelProductDetailsStatusViewModelCreator : RenewableInsuranceProductDetailsStatusViewModelCreator<TravelProduct>
    {
        private readonly IStatusSeverityCalculator _statusSeverityCalculator;

        private const string CoverTypeDescriptorAnnual = "Annual";

        public TravelProductDetailsStatusViewModelCreator(IStatusSeverityCalculator statusSeverityCalculator, IDateTimeProgressCalculator dateTimeProgressCalculator) : base(dateTimeProgressCalculator)
        {
            _statusSeverityCalculator = statusSeverityCalculator;
        }

        protected override DetailsStatusProgressViewModel GetProgressViewModel(TravelProduct product)
        {
            DetailsStatusProgressViewModel viewModel = null;

            // Only annual cover gets progress. Other cover types, or an annual policy missing
            // either date, yield null and skip the severity calculator. The null checks come
            // before the .Value reads, so those reads cannot throw.
            if (product.CoverType == TravelCoverType.Annual
                && product.StartDate != null
                && product.LastDateOfCover != null)
            {
                var statusSeverity =
                    _statusSeverityCalculator.GetStatusSeverity(product);

                viewModel = CreateProgressViewModel(product.StartDate.Value, product.LastDateOfCover.Value,
                    statusSeverity);
            }

            return viewModel;
        }
    }
}
