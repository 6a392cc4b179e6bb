/*
 * Pairs a cancellable read with a cancellable update, each answering with a marketing preferences
 * result.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Marketing;

namespace Bellalin.Mobile.Services.Preferences.Marketing
{
    /// <summary>
    /// Reads and updates the customer's marketing preferences.
    /// </summary>
    public interface IMarketingPreferencesService
    {
        Task<ServiceResult<MarketingPreferencesResult>> RetrieveMarketingPreferences(CancellationToken cancellationToken);

        /// <summary>
        /// The update takes the models' MarketingPreferences type, not the result type.
        /// </summary>
        Task<ServiceResult<MarketingPreferencesResult>> UpdateMarketingPreferences(MarketingPreferences preferences, CancellationToken cancellationToken);
    }
}
