/*
 * Stand-alone connection that ignores the URI and hub name and returns the same injected hub,
 * already completed, on every call.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.SignalR.Standalone
{
    public class StandAloneSignalRConnection : ISignalRConnection
    {
        private readonly ISignalRHub _signalRHub;

        public StandAloneSignalRConnection(ISignalRHub signalRHub)
        {
            this._signalRHub = signalRHub;
        }

        public Task<ISignalRHub> CreateConnectionToHub(Uri hubUri, string hubName)
        {
            return Task.FromResult(_signalRHub);
        }
    }
}
