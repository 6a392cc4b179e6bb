/*
 * Display data that carries an async command for a tap, which stays null until a caller assigns
 * one.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseTappableDisplayData: BaseDisplayData
    {
        public IAsyncCommand DisplayDataTappedCommand { get; set; }
    }
}
