/*
 * Builds a product's details-status view model from a template. Create checks the product first,
 * then fills the progress, call-to-action and low-priority-message parts by calling three hooks in
 * that order. Subclasses must supply the progress part, while the other two default to null. The
 * shared helper turns a start and end date into a progress view model. It uses the injected
 * calculator for the progress value and the product date format for both ends.
 */
using System;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;
using Bellalin.Mobile.ViewModels.Support.Products.Details.StringResources;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Status
{
    public abstract class RenewableInsuranceProductDetailsStatusViewModelCreator<TRenewableInsuranceProduct> : IProductDetailsStatusViewModelCreator<TRenewableInsuranceProduct> where TRenewableInsuranceProduct : RenewableInsuranceProduct
    {
        private readonly IDateTimeProgressCalculator _dateTimeProgressCalculator;

        protected RenewableInsuranceProductDetailsStatusViewModelCreator(IDateTimeProgressCalculator dateTimeProgressCalculator)
        {
            _dateTimeProgressCalculator = dateTimeProgressCalculator;
        }

        public DetailsStatusViewModel Create(TRenewableInsuranceProduct product)
        {
            // The guard runs before any hook, so overrides receive the product only after this
            // check.
            Throw.IfNull(product, nameof(product));

            var viewModel = new DetailsStatusViewModel
            {
                ProgressViewModel = GetProgressViewModel(product),
                CallToActionViewModel = GetCallToActionViewModel(product),
                LowPriorityMessage = GetLowPriorityStatusMessage(product)
            };

            return viewModel;
        }

        /// <summary>
        /// Returns null when there is nothing to show; the creators in this document do so when
        /// dates are missing or the validity state calls for no progress.
        /// </summary>
        protected abstract DetailsStatusProgressViewModel GetProgressViewModel(TRenewableInsuranceProduct product);

        protected virtual DetailsStatusCallToActionViewModel GetCallToActionViewModel(TRenewableInsuranceProduct product)
        {
            return null;
        }

        protected virtual StatusMessage GetLowPriorityStatusMessage(TRenewableInsuranceProduct product)
        {
            return null;
        }

        /// <summary>
        /// Callers must pass real dates rather than nullables. Both titles come from the string
        /// resources, and Progress is whatever the calculator returns for the start-to-end range,
        /// paired with the given severity.
        /// </summary>
        protected DetailsStatusProgressViewModel CreateProgressViewModel(DateTime startDate, DateTime endDate, StatusSeverity statusSeverity)
        {
            return new DetailsStatusProgressViewModel
            {
                StartTitle = StatusStrings.StartTitle,
                StartValue = GetFormattedDate(startDate),
                EndTitle = StatusStrings.EndTitle,
                EndValue = GetFormattedDate(endDate),
                Progress =
                    _dateTimeProgressCalculator.CalculateProgress(startDate, endDate),
                StatusSeverity = statusSeverity
            };
        }

        protected string GetFormattedDate(DateTime date)
        {
            return DateTimeValueConverter.GetProductFormattedDate(date);
        }
    }
}
