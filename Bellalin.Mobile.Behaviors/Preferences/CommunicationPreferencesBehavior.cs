/*
 * Retrieves and updates communication preferences through the preferences service and reports the
 * outcome only through bus events, since both methods complete without returning data. Retrieval
 * treats an error, or a result with no paperless policy documents, as the same failure event.
 * Update reports failure only when the service returns an error, and otherwise publishes the
 * preferences that the service sends back.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Models.Communication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Preferences.Communication;

namespace Bellalin.Mobile.Behaviors.Preferences
{
    public class CommunicationPreferencesBehavior : ICommunicationPreferencesBehavior
    {
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly ICommunicationPreferencesService _communicationPreferencesService;

        public CommunicationPreferencesBehavior(
            ICommunicationPreferencesService communicationPreferencesService,
            IEventBusPublisher eventBusPublisher)
        {
            _communicationPreferencesService = communicationPreferencesService;
            _eventBusPublisher = eventBusPublisher;
        }
        public async Task RetrieveCommunicationPreferences()
        {
            // A fresh token source is created for each call, and nothing in this method cancels
            // it.
            var retrievePreferencesCancellationTokenSource = new CancellationTokenSource();

            var retrievalResult = await _communicationPreferencesService
                .RetrieveCommunicationPreferences(retrievePreferencesCancellationTokenSource.Token);
            
            // Because the check short-circuits, ResultData is read only when Error is null. A
            // successful response with zero PaperlessPolicyDocuments is reported with the same
            // failure event as a service error.
            if (retrievalResult.Error != null || retrievalResult.ResultData.CommunicationPreferences.PaperlessPolicyDocuments.Count == 0)
            {
                _eventBusPublisher.PublishEvent(new CommunicationPreferencesRetrievalFailedEvent());               
            }
            else
            {
                // The event carries the preferences object returned by the service.
                _eventBusPublisher.PublishEvent(new CommunicationPreferencesRetrievalSuccessEvent(retrievalResult.ResultData.CommunicationPreferences));
            }            
        }
        public async Task UpdateCommunicationPreferences(CommunicationPreferences preferences)
        {
            var updatePreferencesCancellationTokenSource = new CancellationTokenSource();
            var updateResult = await _communicationPreferencesService
                .UpdateCommunicationPreferences(preferences, updatePreferencesCancellationTokenSource.Token);

            // Only the Error field decides failure here, and no content check is made, unlike
            // retrieval.
            if (updateResult.Error != null)
            {
                _eventBusPublisher.PublishEvent(new CommunicationPreferencesUpdateFailedEvent());                                
            }
            else
            {
                // The event carries the preferences as returned by the service, not the
                // preferences argument that was sent.
                _eventBusPublisher.PublishEvent(new CommunicationPreferencesUpdatedEvent(updateResult.ResultData.CommunicationPreferences));
            }            
        }
    } 
}
