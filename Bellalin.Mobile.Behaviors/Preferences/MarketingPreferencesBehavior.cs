/*
 * Retrieves and updates marketing preferences and returns each outcome to the caller as a Result,
 * which holds either the service's preferences or a domain error mapped from the service error.
 * Retrieval only returns its Result, while update also publishes a success or failure event on the
 * bus. Each call creates its own token source inside a using block, so the source is disposed
 * after the awaited service call finishes.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Preferences.Marketing;


namespace Bellalin.Mobile.Behaviors.Preferences
{
    public class MarketingPreferencesBehavior : IMarketingPreferencesBehavior
    {
        private readonly IMarketingPreferencesService _marketingPreferencesService;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IServiceToDomainErrorMapper _errorMapper;

        public MarketingPreferencesBehavior(
            IMarketingPreferencesService marketingPreferencesService,
            IEventBusPublisher eventBusPublisher,
            IServiceToDomainErrorMapper errorMapper)
        {
            _eventBusPublisher = eventBusPublisher;
            _marketingPreferencesService = marketingPreferencesService;
            _errorMapper = errorMapper;
        }
        
        public async Task<Result<MarketingPreferences>> RetrieveMarketingPreferences()
        {
            using (var retrievePreferencesCancellationTokenSource = new CancellationTokenSource())
            {
                var retrievalResult = await _marketingPreferencesService
                    .RetrieveMarketingPreferences(retrievePreferencesCancellationTokenSource.Token);

                // ResultData is read only on this branch, so a failed response never has its
                // payload accessed.
                if (retrievalResult.Error == null)
                {
                    // Handle success result                
                    return new Result<MarketingPreferences>(retrievalResult.ResultData.MarketingPreferences);
                }
                // Handle failed result
                return new Result<MarketingPreferences>(_errorMapper.MapServiceError(retrievalResult.Error));
            }
        }
        
        public async Task<Result<MarketingPreferences>> UpdateMarketingPreferences(MarketingPreferences preferences)
        {
            using (var updatePreferencesCancellationTokenSource = new CancellationTokenSource())
            {
                var updateResult = await _marketingPreferencesService
                    .UpdateMarketingPreferences(preferences, updatePreferencesCancellationTokenSource.Token);

                // On failure the Result is built first and the event is published before
                // returning, so listeners and the caller both learn of the failure.
                if (updateResult.Error != null)
                {
                    // Handle failed result            
                    var failedResult = new Result<MarketingPreferences>(_errorMapper.MapServiceError(updateResult.Error));
                    // The failure event carries no error details, and those are available only in
                    // the returned Result.
                    _eventBusPublisher.PublishEvent(new MarketingPreferencesUpdateFailedEvent());
                    return failedResult;
                }
                // Handle success result            
                var successResult = new Result<MarketingPreferences>(updateResult.ResultData.MarketingPreferences);
                // The success event and the returned Result carry the same preferences object from
                // the service response.
                _eventBusPublisher.PublishEvent(
                    new MarketingPreferencesUpdatedEvent(updateResult.ResultData.MarketingPreferences));

                return successResult;
            }
        }
    }
}
