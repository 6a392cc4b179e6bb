/*
 * Holds the commands that the single payment detail screen binds to, with no logic of its own; its
 * creator sets them. NextCommand and NeedHelpCommand take a string argument, and the other
 * commands take none.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// The attribute keeps this property-only class out of code coverage reports.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentInAppDetailOperationModel
    {
        public IAsyncCommand PrePaymentFormWhyCommand { get;set;}
        public IAsyncCommand CompanyPaymentsCallCommand { get; set;}
        public IAsyncCommand UnemployedPaymentsCallCommand { get; set;}
        public IAsyncCommand NonUkStatusCallCommand { get; set;}
        public IAsyncCommand EmploymentStatusCommand { get; set;}
        public IAsyncCommand ResidentialStatusCommand { get; set;}
        public IAsyncCommand NonUkResidentCommand { get;set;}
        public IAsyncCommand<string> NextCommand { get;set;}
        public IAsyncCommand<string> NeedHelpCommand{ get; set; }
        public IAsyncCommand LearnMoreCommand { get;set;}
        public IAsyncCommand SourceOfFundsCommand { get;set;}
    }
}
