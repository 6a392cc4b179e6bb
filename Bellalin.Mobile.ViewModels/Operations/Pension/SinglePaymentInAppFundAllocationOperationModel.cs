/*
 * Carries what the fund allocation operation needs from its caller: action tags for each fund row,
 * the edit-funds command on the title, the string-taking Next and Need help commands, and the
 * call-us link shown on non-tablet devices.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Pensions;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentInAppFundAllocationOperationModel
    {
        public FundAllocationElementActionTags ActionTags { get; set; }
        public IAsyncCommand EditFundAllocationCommand { get; set; }
        public IAsyncCommand<string> NextCommand { get; set; }
        public IAsyncCommand<string> NeedHelpCommand { get; set; }
        public IAsyncCommand CallUsCommand { get; set; }
    }
}
