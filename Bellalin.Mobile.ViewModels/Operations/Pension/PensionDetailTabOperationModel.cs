/*
 * Carries the inputs for the pension detail tab: one async callback for each tooltip or navigation
 * action, two flags for the documents feature and snapshot, and extra analytics context. It holds
 * values only and checks none of them, so any property may be left null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public class PensionDetailTabOperationModel
    {
        /// <summary>
        /// Each Func&lt;Task&gt; property is a callback set by the caller; this model stores it but
        /// never invokes it or checks it for null.
        /// </summary>
        public Func<Task> YourRegularPaymentGrossTooltipAction { get; set; }

        public Func<Task> EmployerContributionTooltipAction { get; set; }

        public Func<Task> EmployerAvcTooltipAction { get; set; }

        public Func<Task> YourAvcTooltipAction { get; set; }

        public Func<Task> SalaryExchangeTooltipAction { get; set; }

        public Func<Task> AccumulationFundValueTooltipAction { get; set; }

        public Func<Task> DrawdownFundValueTooltipAction { get; set; }

        public Func<Task> YourRegularPaymentNetTooltipAction { get; set; }

        public Func<Task> TaxReliefTooltipAction { get; set; }

        public Func<Task> TaxReliefDirectDebitTooltipAction { get; set; }

        public Func<Task> ThirdPartyPaymentTooltipAction { get; set; }

        public Func<Task> DirectDebitTooltipAction { get; set; }

        public Func<Task> PaymentBreakdownAction { get; set; }

        public Func<Task> HowFundsAreInvestedAction { get; set; }

        public Func<Task> TransferValueAction { get; set; }

        public Func<Task> MoreFromYourPensionAction { get; set; }

        public Func<Task> HelpAction { get; set; }

        public Func<Task> SnapshotAction { get; set; }

        public bool PensionDocumentsFeatureToggleEnabled { get; set; }

        public Func<Task> ViewPensionDocumentsAction { get; set; }

        public bool IsSnapshotEnabled { get; set; }

        /// <summary>
        /// Extra key-value pairs for analytics; the property keeps the reference it is given.
        /// </summary>
        public IDictionary<string, object> AdditionalAnalyticsContext { get; set; }
    }
}
