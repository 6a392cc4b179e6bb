/*
 * Carries the inputs for the manage tab builder: the pension product, which decides which buttons
 * show and supplies the retirement age, one callback for each button, and analytics context shared
 * by every button command. The element updater used to refresh the beneficiaries count comes from
 * the base model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public class PensionManageTabOperationModel : ElementViewModelOperationModel
    {
        public PensionProduct PensionProduct { get; set; }
        public Func<Task> RetirementAgeAction { get; set; }
        public Func<Task> MakePaymentsAction { get; set; }
        public Func<Task> TransferPensionFundAction { get; set; }
        public Func<Task> YourBeneficiariesAction { get; set; }
        public Func<Task> FutureOfYourPensionAction { get; set; }
        public Func<Task> MoreFromYourPensionAction { get; set; }
        public Func<Task> BookGuidanceAction { get; set; }
        public IDictionary<string, object> AdditionalAnalyticsContext { get; set; }
    }
}
