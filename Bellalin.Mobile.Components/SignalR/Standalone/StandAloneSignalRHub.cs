/*
 * Hub for stand-alone builds with no real connection; registering a handler stores it on the local
 * proxy, where processors can call it.
 */
using System;
using Microsoft.AspNet.SignalR.Client;

namespace Bellalin.Mobile.Components.SignalR.Standalone
{
    public class StandAloneSignalRHub : ISignalRHub
    {
        public HubConnection Hub => null;
        public IHubProxy Proxy { get; }

        public StandAloneSignalRHub(IHubProxy hubProxy)
        {
            this.Proxy = hubProxy;
        }

        public void On<T>(string methodName, Action<T> action)
        {
            // Requires the proxy to be a StandAloneHubProxy, and each call replaces the stored
            // handler, so processors reach only the handler registered last.
            var hub = this.Proxy as StandAloneHubProxy;
            hub.Action = (obj) => action((T) obj);
            Proxy.On(methodName, action);
        }
    }
}
