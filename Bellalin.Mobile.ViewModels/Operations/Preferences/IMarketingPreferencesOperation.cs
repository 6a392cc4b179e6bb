using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    /// <summary>
    /// Contract holding settable marketing preferences. Initialize takes a callback that receives a
    /// Result of MarketingPreferences and also returns one, and SetPreferencesCommand is the
    /// command for setting them.
    /// </summary>
    public interface IMarketingPreferencesOperation : IViewModelOperation
    {
        MarketingPreferences Preferences { get; set; }

        Task<Result<MarketingPreferences>> Initialize(System.Action<Result<MarketingPreferences>> setPreferencesResultAction);

        IAsyncCommand SetPreferencesCommand { get; }
    }
}
