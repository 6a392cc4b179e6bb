/*
 * Opens a SignalR hub connection to the given URI, then wraps the started connection and its proxy
 * in a SignalRHub.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error;
using Microsoft.AspNet.SignalR.Client;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Components.SignalR
{
    public class SignalRConnection : ISignalRConnection
    {
        [ExcludeFromCodeCoverage]
        public async Task<ISignalRHub> CreateConnectionToHub(Uri hubUri, string hubName)
        {
            Exception.Throw.IfNull(hubUri, nameof(hubUri));
            Exception.Throw.IfNullOrEmpty(hubName, nameof(hubName));

            var hubConnection = new HubConnection(hubUri.AbsoluteUri);
            // The proxy is created before Start because the SignalR client requires hub proxies to
            // exist before the connection starts.
            IHubProxy hubProxy = hubConnection.CreateHubProxy(hubName);

            try
            {
                await hubConnection.Start();
            }
            catch (System.Exception e)
            {
                throw new SignalRConnectionException("Error establishing SignalR connection", e);
            }

            return new SignalRHub(hubConnection, hubProxy);
        }
    }
}
