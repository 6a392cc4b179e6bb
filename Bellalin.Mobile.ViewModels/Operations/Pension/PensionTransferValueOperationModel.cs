/*
 * Holds the tap action for each linked row of the transfer value screen, where a null action makes
 * its link do nothing, and LoadData, which makes the operation return only empty sections.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class PensionTransferValueOperationModel
    {
        public Func<Task> FinalBonusAction { get; set; }
        public Func<Task> LoyaltyAction { get; set; }
        public Func<Task> MarketValueReductionAction { get; set; }
        public Func<Task> EarlyExitChargeAction { get; set; }
        public Func<Task> MarketingDepreciationDiscountAction { get; set; }
        public Func<Task> TransferValueAction { get; set; }
        public Func<Task> FundValueAction { get; set; }
        public bool LoadData { get; set; }
    }
}
