/*
 * Gives MyDrive components a signed session token. It calls the session creation service with a
 * cancellation token source built from the configured DefaultTimeoutSeconds and returns the signed
 * JWT, or null. It also publishes a success or error event on the event bus.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Services.MyDrive
{
    public class MyDriveSessionProvider : IMyDriveSessionProvider
    {
        private readonly IMyDriveSessionCreationService _myDriveSessionCreationService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly ServerConfiguration _serverConfig;

        public MyDriveSessionProvider(IMyDriveSessionCreationService myDriveSessionCreationService, 
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IEventBusPublisher eventBusPublisher,
            ServerConfiguration serverConfig)
        {
            _myDriveSessionCreationService = myDriveSessionCreationService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _eventBusPublisher = eventBusPublisher;
            _serverConfig = serverConfig;
        }

        public async Task<string> CreateSession(string unsignedSessionJsonWebToken)
        {
            // The source is disposed when the call completes, so its timeout applies only to this
            // one session request.
            using (var cancellationToken = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                var result = await _myDriveSessionCreationService.CreateSession(unsignedSessionJsonWebToken, cancellationToken.Token);
                string signedJwt = null;

                // A null result, null result data or null token all count as failure.
                if (result?.ResultData?.SignedSessionJwt != null)
                {
                    signedJwt = result.ResultData.SignedSessionJwt;
                    _eventBusPublisher.PublishEvent(new MyDriveSessionCreationSuccessEvent());
                }
                else
                {
                    _eventBusPublisher.PublishEvent(new MyDriveSessionCreationErrorEvent());
                }

                // Null tells the caller that no signed token was obtained. The error event carries
                // no detail of why.
                return signedJwt;
            }
        }
    }
}
