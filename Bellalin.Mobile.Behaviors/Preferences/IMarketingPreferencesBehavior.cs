/*
 * Retrieves and updates MarketingPreferences asynchronously, each returning the preferences
 * wrapped in Result.
 */
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Models.Results;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Preferences
{
    public interface IMarketingPreferencesBehavior
    {
        Task<Result<MarketingPreferences>> UpdateMarketingPreferences(MarketingPreferences preferences);
        Task<Result<MarketingPreferences>> RetrieveMarketingPreferences();
    }
}
