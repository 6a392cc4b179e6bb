/*
 * Carries the command that the guidance call screen's button runs when the user books a call.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class BookGuidanceCallOperationModel
    {
        /// <summary>
        /// Takes a string parameter; this class does not set which value is passed.
        /// </summary>
        public IAsyncCommand<string> BookCallAction { get; set; }
    }
}
