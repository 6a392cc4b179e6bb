/*
 * Carries the data a pension help screen is built from: HelpPensionOperation fills it during
 * Initialize and reads it back when building the screen's sections.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Services.Customer.Models;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class HelpPensionOperationModel
    {
        public string PolicyNumber { get; set; }
        public string ContactNumber { get; set; }
        public bool MakeSinglePayment { get; set; }
        /// <summary>
        /// Each entry becomes a day label followed by a time text in the bottom section.
        /// </summary>
        public IList<BusinessHours> BusinessHours { get; set; }
        public IAsyncCommand OpenUrlAction { get; set; }
        public IAsyncCommand<string> DialerAction { get; set; }
    }
}
