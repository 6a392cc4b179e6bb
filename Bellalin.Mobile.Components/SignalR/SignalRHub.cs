/*
 * Holds a live hub connection and its proxy, and forwards typed handlers to the proxy so that
 * server calls of that method name invoke them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNet.SignalR.Client;

namespace Bellalin.Mobile.Components.SignalR
{
    [ExcludeFromCodeCoverage]
    public class SignalRHub : ISignalRHub
    {
        public HubConnection Hub { get; }
        public IHubProxy Proxy { get; }

        public SignalRHub(HubConnection hub, IHubProxy proxy)
        {
            Hub = hub;
            Proxy = proxy;
        }

        public void On<T>(string methodName, Action<T> action)
        {
            Proxy.On(methodName, action);
        }
    }
}
