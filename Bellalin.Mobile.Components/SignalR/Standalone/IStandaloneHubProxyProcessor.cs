using System;

namespace Bellalin.Mobile.Components.SignalR.Standalone
{
    /// <summary>
    /// Answers hub method invocations in stand-alone builds; true when it handled the method.
    /// </summary>
    public interface IStandaloneHubProxyProcessor
    {
        bool ProcessMethodInvocation(Action<object> action, string method, params object[] args);
    }
}
