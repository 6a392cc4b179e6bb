/*
 * Builds the status section for insurance products whose validity state comes from a
 * policy-validity calculator. Each of the three hooks asks the calculator for the state
 * separately, then switches on it. The progress bar appears for renewal, lapse and not-started
 * states, and a renew call-to-action appears only for lapsed or expiring-soon policies. The
 * low-priority message picks a text, and usually a date, for most states. Progress reads the start
 * and last-cover dates, so it relies on those being set whenever the state allows progress.
 */
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;
using Bellalin.Mobile.ViewModels.Support.Products.Details.StringResources;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Status
{
    public class StatableInsuranceProductDetailsStatusViewModelCreator : RenewableInsuranceProductDetailsStatusViewModelCreator<StatableInsuranceProduct>
    {
        private readonly IPolicyValidityStateCalculator _validityStateCalculator;
        private readonly IStatusSeverityCalculator _statusSeverityCalculator;

        public StatableInsuranceProductDetailsStatusViewModelCreator(IPolicyValidityStateCalculator validityStateCalculator, IStatusSeverityCalculator statusSeverityCalculator, IDateTimeProgressCalculator dateTimeProgressCalculator) : base(dateTimeProgressCalculator)
        {
            _statusSeverityCalculator = statusSeverityCalculator;
            _validityStateCalculator = validityStateCalculator;
        }

        protected override DetailsStatusProgressViewModel GetProgressViewModel(StatableInsuranceProduct product)
        {
            var validityState = _validityStateCalculator.GetState(product);
            DetailsStatusProgressViewModel viewModel = null;

            if (ShouldShowProgressForValidityState(validityState))
            {
                var statusSeverity = _statusSeverityCalculator.GetStatusSeverity(product);

                // Precondition: when the state is one that shows progress, both StartDate and
                // LastDateOfCover must have values, because .Value on an empty nullable throws
                // InvalidOperationException.
                viewModel = CreateProgressViewModel(product.StartDate.Value, product.LastDateOfCover.Value, statusSeverity);
            }

            return viewModel;
        }

        protected override DetailsStatusCallToActionViewModel GetCallToActionViewModel(StatableInsuranceProduct product)
        {
            var validityState = _validityStateCalculator.GetState(product);

            DetailsStatusCallToActionViewModel viewModel;

            // Only these three states get the primary Renew button, which starts a quote.
            // DueToRenew, RenewalOverdue and every other state get no button.
            switch (validityState)
            {
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.LapsedToday:
                case PolicyValidityState.ExpiringSoon:
                    viewModel = new DetailsStatusCallToActionViewModel
                    {
                        Title = StatusStrings.RenewPolicy,
                        CallToActionStyleType = CallToActionStyleType.Primary,
                        CallToActionProcessType = CallToActionProcessType.CreateQuote
                    };
                    break;

                default:
                    viewModel = null;
                    break;
            }

            return viewModel;
        }

        /// <summary>
        /// Unlike the other hooks, this always returns a StatusMessage object. For an unmatched
        /// state its Message is null, rather than the whole result being null.
        /// </summary>
        protected override StatusMessage GetLowPriorityStatusMessage(StatableInsuranceProduct product)
        {
            var validityState = _validityStateCalculator.GetState(product);
            string message;

            switch (validityState)
            {
                // All four states show the expires-on text, a space, the formatted RenewalDate and
                // a full stop.
                case PolicyValidityState.ExpiringSoon:
                case PolicyValidityState.DueToRenew:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.LapsedToday:
                    var renewalDate =
                        DateTimeValueConverter.GetProductFormattedDate(product.RenewalDate);
                    message = $"{StatusStrings.PolicyExpiresOnMessage} {renewalDate}.";
                    break;

                // These four states use the auto-renew text, again followed by the formatted
                // RenewalDate.
                case PolicyValidityState.TemporarilyLapsed:
                case PolicyValidityState.StillLapsed:
                case PolicyValidityState.StillLapsedToday:
                case PolicyValidityState.Renewed:
                    var autoRenewalDate =
                        DateTimeValueConverter.GetProductFormattedDate(product.RenewalDate);
                    message =
                        $"{StatusStrings.AutoRenewMessage} {autoRenewalDate}.";
                    break;

                // Overdue renewals have their own will-renew wording but still use RenewalDate.
                case PolicyValidityState.RenewalOverdue:
                    var overdueRenewalDate =
                        DateTimeValueConverter.GetProductFormattedDate(product.RenewalDate);
                    message =
                        $"{StatusStrings.PolicyWillRenewOn} {overdueRenewalDate}.";
                    break;

                // This is the only case that formats StartDate instead of RenewalDate.
                case PolicyValidityState.NotStarted:
                    var startDate =
                        DateTimeValueConverter.GetProductFormattedDate(product.StartDate);
                    message = $"{StatusStrings.NotYetStartedMessage} {startDate}.";
                    break;

                // The unpaid-premium and suspended texts are shown as they are, with no date or
                // full stop appended here.
                case PolicyValidityState.UnpaidPremium:
                    message = StatusStrings.UnpaidPremiumMessage;
                    break;

                case PolicyValidityState.Suspended:
                    message = StatusStrings.SuspendedPolicyMessage;
                    break;

                case PolicyValidityState.LapsedExpired:
                case PolicyValidityState.LapsedExpiredToday:
                    var expiredDate =
                        DateTimeValueConverter.GetProductFormattedDate(product.RenewalDate);

                    // This uses concatenation rather than a single interpolation, but the result
                    // has the same shape: message, space, formatted RenewalDate, full stop.
                    message = StatusStrings.PolicyExpiredMessage + $" {expiredDate}.";
                    break;

                case PolicyValidityState.Investigation:
                    message = StatusStrings.OutstandingQueryMessage;
                    break;

                default:
                    message = null;
                    break;
            }

            return new StatusMessage
            {
                Message = message
            };
        }

        /// <summary>
        /// Progress is shown for ten states, which are every state with a date-based message except
        /// the LapsedExpired pair. UnpaidPremium, Suspended, Investigation and any unlisted state
        /// show no progress.
        /// </summary>
        private bool ShouldShowProgressForValidityState(PolicyValidityState validityState)
        {
            bool show;

            switch (validityState)
            {
                case PolicyValidityState.ExpiringSoon:
                case PolicyValidityState.DueToRenew:
                case PolicyValidityState.RenewalOverdue:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.LapsedToday:
                case PolicyValidityState.TemporarilyLapsed:
                case PolicyValidityState.StillLapsed:
                case PolicyValidityState.StillLapsedToday:
                case PolicyValidityState.Renewed:
                case PolicyValidityState.NotStarted:
                    show = true;
                    break;

                default:
                    show = false;
                    break;
            }

            return show;
        }
    }
}
