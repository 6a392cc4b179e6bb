/*
 * Records a customer login with the record-login service for the personal app when a customer
 * retrieval success event arrives on the bus, then detaches itself. AttachToBus must run first,
 * because the handler uses the subscription and the detach callback that it stores. Each attempt
 * gets a cancellation source that times out after the server API default timeout. A failed result
 * is only logged; either way, the subscription is disposed and onDetach is invoked.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Services.Authentication.Login;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Analytics
{
    public class RecordLoginBackgroundBehavior : IBackgroundBehavior
    {
        private readonly IRecordLoginService _recordLoginService;
        private readonly ServerConfiguration _serverConfig;

        private IDisposable _eventSubscription;
        private Action<IBackgroundBehavior> _onDetach;
        private CancellationTokenSource _tokenSource;

        public RecordLoginBackgroundBehavior(IRecordLoginService recordLoginService, ServerConfiguration serverConfig)
        {
            _recordLoginService = recordLoginService;
            _serverConfig = serverConfig;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            _eventSubscription = eventBus.ConnectAsyncSequence<CustomerRetrievalSuccessEvent>(RecordCustomerLogin);
            _onDetach = onDetach;
        }

        private async Task RecordCustomerLogin(CustomerRetrievalSuccessEvent busEvent)
        {
            _tokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(_serverConfig.Api.DefaultTimeoutSeconds));

            Services.ServiceResult result = await _recordLoginService.RecordLogin(MobileApp.Personal, _tokenSource.Token);

            if (result.Error != null)
            {
                Logger.Log("Failed to RecordLogin: " + result.Error.ErrorTag);
            }

            _tokenSource = null;
            // Unsubscribing here means later retrieval events are no longer delivered to this
            // behavior.
            _eventSubscription.Dispose();
            _onDetach(this);
        }
    }
}
