using System;
using Microsoft.AspNet.SignalR.Client;

namespace Bellalin.Mobile.Components.SignalR
{
    /// <summary>
    /// A started connection to one SignalR hub.
    /// </summary>
    public interface ISignalRHub
    {
        HubConnection Hub { get; }

        IHubProxy Proxy { get; }

        void On<T>(string methodName, Action<T> action);
    }
}
