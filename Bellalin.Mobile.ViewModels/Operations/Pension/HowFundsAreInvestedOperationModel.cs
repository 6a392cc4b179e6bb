/*
 * Carries what a screen hands to HowFundsAreInvestedOperation: the analytics tags for fund rows
 * and row taps, and the callback the footer link runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.Pensions;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class HowFundsAreInvestedOperationModel
    {
        public FundAllocationElementActionTags FundActionTags { get; set; }
        public string FundNameAccordionTappedActionTag { get; set; }
        public Func<Task> OpenUrlAction { get; set; }
    }
}
